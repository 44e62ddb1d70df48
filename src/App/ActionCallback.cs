namespace App
{
    public delegate void ActionCallback();
}
