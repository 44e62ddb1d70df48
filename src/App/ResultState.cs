namespace App
{
    internal enum ResultState : int
    {
        Pending = 1,
        Running = 2,
        Completed = 3,
        Failed = 4,
    }
}
