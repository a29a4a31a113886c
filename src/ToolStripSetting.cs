/*
 * Holds one tool strip's name, location, size, visibility and row count as a serializable value
 * type.
 */
using System.Drawing;
using System;

namespace Agilent.B1500.DataModels
{
    [Serializable]
    public struct ToolStripSetting
    {
        public string Name;
        public Point Location;
        public Size Size;
        public bool Visible;
        public int RowsNum;
    }
}
