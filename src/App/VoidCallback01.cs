/*
 * Declares a parameterless delegate type that returns nothing.
 */
using System.Management;
using System.Windows.Forms;

namespace App
{
    public delegate void VoidCallback01();
}
