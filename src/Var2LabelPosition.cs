/*
 * Lists two Var2 label placements, beside the plot or in line, numbered from zero.
 */
namespace Agilent.B1500.DataModels
{
    public enum Var2LabelPosition
    {
        BesidePlot = 0,
        InLine,
    }
}
