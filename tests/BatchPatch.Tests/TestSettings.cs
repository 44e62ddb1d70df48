// The tests drive real WinForms windows and modal dialogs: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
