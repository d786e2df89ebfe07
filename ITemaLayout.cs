/*
 * Declares one operation, taking no arguments, that asks implementers to recompute their layout.
 */
using System.Windows.Forms;
using System.Management;
using Garlavel.Controls;

namespace Garlavel
{
    public interface ITemaLayout
    {
        void RecalcLayout();
    }
}
