namespace App
{
    public enum JobState : int
    {
        Idle = 0,
        Running = 1,
        Succeeded = 2,
        Failed = 3,
    }
}
