// Stand-in for the PlotView control of OxyPlot.Wpf, which NuGet here does not serve. It holds the
// bound model and controller and updates the model when asked, but it draws nothing: the real
// control is a renderer. Where OxyPlot.Wpf 2.0.0 is served, that package can replace this project.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    public class PlotView : Control
    {
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(PlotModel), typeof(PlotView));

        public static readonly DependencyProperty ControllerProperty =
            DependencyProperty.Register("Controller", typeof(IPlotController), typeof(PlotView));

        public PlotModel Model
        {
            get { return (PlotModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        public IPlotController Controller
        {
            get { return (IPlotController)GetValue(ControllerProperty); }
            set { SetValue(ControllerProperty, value); }
        }

        /// <summary>
        /// Updates the bound model (its axes and series data when updateData is true) and
        /// invalidates the control.
        /// </summary>
        public void InvalidatePlot(bool updateData)
        {
            if (Model != null)
            {
                ((IPlotModel)Model).Update(updateData);
            }

            InvalidateVisual();
        }
    }
}
