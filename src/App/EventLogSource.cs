namespace App
{
	internal enum EventLogSource
	{
		Application,
		Security,
		System
	}
}
