namespace App
{
    public delegate void VoidCallback();

}
