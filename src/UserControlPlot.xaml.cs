/*
 * Draws three OxyPlot charts for accelerometer inclination and redraws them when the user changes
 * a combo box or types into one of the numeric boxes. The constructor builds the plot models and
 * binds them through DataContext. It then hides every input until Axis_SelectionChanged picks a
 * mode: single-axis (axis 0, sensitivity chart from plotter1) or two-axis (axis 1, offset error
 * chart from plotter). Three selection handlers repeat one lookup that turns the device, g range
 * and resolution choices into Res and Offset and then calls PLOT. Res, Step, axis and the two
 * noise values are shared state written by handlers and read by the plot methods, so a chart
 * reflects only the choices made before it was last drawn. Axis has to be chosen first, because
 * changing it clears the other three selections.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System.Runtime.CompilerServices;
using System.Windows.Media;



namespace mems_fx3lp
{
    public partial class UserControlPlot : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// Model of the incremental sensitivity chart. The constructor also exposes it as
        /// AccelerationlPlotModel, and plotter1 fills its single series.
        /// </summary>
        public PlotModel plot;
        /// <summary>
        /// Model of the output acceleration chart, exposed as AccelerationlPlotModel1. PLOT clears
        /// and rebuilds its series on every call, and Axis_SelectionChanged rebuilds its axes.
        /// </summary>
        public PlotModel plot1;
        /// <summary>
        /// Model of the offset angle error chart, exposed as AccelerationlPlotModel2. plotter
        /// replaces both its series and its axes on every call.
        /// </summary>
        public PlotModel plot2;
       

        /// <summary>
        /// The only series of plot. plotter1 clears and refills it, and Axis_SelectionChanged
        /// clears it.
        /// </summary>
        private LineSeries seriesJ;
        /// <summary>
        /// seriesX, seriesY and seriesW are reassigned to new LineSeries objects in the constructor
        /// and again in PLOT, so each field points at the series created last. Clearing their
        /// points empties only those latest instances, not series already left in another chart or
        /// removed from one.
        /// </summary>
        private LineSeries seriesX;
        private LineSeries seriesY;
        /// <summary>
        /// Created and added to plot1 only in the constructor. PLOT's Series.Clear detaches it, and
        /// the handlers here still clear its points.
        /// </summary>
        private LineSeries seriesZ;
        private LineSeries seriesW;
        /// <summary>
        /// Null until plotter first runs, which is why Axis_SelectionChanged clears it through the
        /// null-conditional. plotter replaces it on every call, and it is the series that receives
        /// the error points.
        /// </summary>
        private LineSeries seriesActual;
        /// <summary>
        /// Created by plotter on every call and added to plot2 ahead of seriesActual, so it is
        /// drawn and listed in the legend first.
        /// </summary>
        private LineSeries seriesIdeal;


        public PlotModel ScatterModel { get; set; }

        /// <summary>
        /// Binding targets for the three plot views. The constructor points them at plot, plot1 and
        /// plot2 and makes this control the DataContext.
        /// </summary>
        public PlotModel AccelerationlPlotModel { get; set; }
        public PlotModel AccelerationlPlotModel1 { get; set; }
        public PlotModel AccelerationlPlotModel2 { get; set; }

        /// <summary>
        /// Offsets in g that plotter adds to the sine and cosine components. One comes from the
        /// offg text divided by 1000 and the other is 0, depending on AxisSelect. For example, offg
        /// 10 with AxisSelect 0 gives xnoise1 0.01 and ynoise1 0.
        /// </summary>
        public double xnoise1 { get; set; }
        public double ynoise1 { get; set; }

        public int[] numinte { get; set; }

        /// <summary>
        /// Mode flag written only by Axis_SelectionChanged: 0 makes PLOT draw the single-axis
        /// curve, and 1 makes it draw the two-axis curves. It starts at 0, so PLOT uses the
        /// single-axis branch before any axis has been chosen.
        /// </summary>
        public int axis { get; set; }

        /// <summary>
        /// Angle increment in degrees, set from the step list by step_SelectionChanged and read by
        /// plotter1. It is 0 until a step is chosen; plotter1 guards against that by checking
        /// step.SelectedIndex before using it.
        /// </summary>
        public double Step { get; set; }

        /// <summary>
        /// Amount that PLOT and plotter subtract from 1 per point; its arcsine is shown in res. Set
        /// by the lookup in the three selection handlers. It stays 0 until one of them matches a
        /// case, which offg_TextChanged checks before calling plotter.
        /// </summary>
        public double Res { get; set; }

        /// <summary>
        /// Set alongside Res for each device by the same lookup in all three selection handlers.
        /// </summary>
        public double Offset { get; set; }

         /// <summary>
         /// Mouse bindings built in the constructor and changed again each time the axis mode
         /// changes.
         /// </summary>
         public OxyPlot.PlotController ChartController { get; set; }

        /// <summary>
        /// Builds all three models, binds each one and hides the inputs, so the control opens
        /// showing only the assumption text. InitializeComponent has to come first, because every
        /// named control used below is created by it.
        /// </summary>
        public UserControlPlot(){

            InitializeComponent();
            DataContext = this;
            // Moving over a chart shows a tracker snapped to the nearest point. A left drag zooms
            // to the dragged rectangle, and a right click resets the axes at the clicked point.
            ChartController = new PlotController();

             ChartController.BindMouseEnter(PlotCommands.HoverSnapTrack);
            ChartController.BindMouseDown(OxyMouseButton.Left, PlotCommands.ZoomRectangle);

             ChartController.BindMouseDown(OxyMouseButton.Right, PlotCommands.ResetAt);


            // Application.Current must be the App class. Otherwise the as cast yields null and
            // reading selected throws NullReferenceException.
            string selectget = (Application.Current as App).selected;
          

            plot = new PlotModel { Title = "Incremental Inclination Sensitivity" };

            // Red line in the sensitivity chart. Its values are in thousandths of the sine
            // difference, because plotter1 multiplies each one by 1000.
            seriesJ = new LineSeries();
            seriesJ.Title = "Sensitivity";
            seriesJ.Color= OxyColors.Red;

            plot.Series.Add(seriesJ);
            plot.LegendPosition = LegendPosition.RightBottom;

            // Neither axis of this chart has fixed limits, so it scales to whatever range plotter1
            // produces.
            plot.Axes.Add(new LinearAxis { Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot,  Title = "Incremental Sensitivity(mg/degree)" });
            plot.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, MajorGridlineStyle=LineStyle.Solid, MinorGridlineStyle=LineStyle.Dot, Title= "Inclination (degree)" });

            AccelerationlPlotModel = plot;
            AccelerationPlot.DataContext = this;






            // Initial offset error chart. The X, Y and 2-Axis series added below get no points,
            // because the fields are reassigned to plot1's series before any drawing, and plotter
            // clears plot2.Series before it draws.
            plot2 = new PlotModel { Title = "Calculated Angle Error Due to Accelerometer Offset" };

       
            seriesY = new LineSeries();
            seriesY.Title = "Y-Axis";
          
            seriesY.LineStyle = LineStyle.Dash;
            seriesY.Color = OxyColors.LightSkyBlue;
         
            seriesX = new LineSeries();
            seriesX.Title = "X-Axis";

            seriesX.Color = OxyColors.LightSeaGreen;
            seriesX.LineStyle = LineStyle.Dash;
            seriesW = new LineSeries();

            seriesW.Title = "2-Axis";
            seriesW.StrokeThickness=3;
            seriesW.Color = OxyColors.Red;
           

            // The order of adding sets both the legend order and the drawing order, so the thick
            // red 2-Axis line is painted under the dashed X and Y lines.
            plot2.Series.Add(seriesW);
            plot2.Series.Add(seriesX);
            plot2.Series.Add(seriesY);
            plot2.LegendPosition = LegendPosition.RightBottom;

            plot2.Axes.Add(new LinearAxis { Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Degrees" });
            // Fixed from -100 to 100 so the full sweep from 90 to -90 degrees fits with a margin.
            // plotter rebuilds this axis with the same limits.
            plot2.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Inclination (degree)"  ,  Minimum = -100, Maximum = 100});

            AccelerationlPlotModel2 = plot2;
            AccelerationPlot2.DataContext = this;

            // plot1 gets four untitled series here. The first PLOT call removes them and adds
            // titled ones for the current mode.
            plot1 = new PlotModel { Title = "Output Acceleration vs. Angle of Inclination " };


            // Reassigning the fields leaves the plot2 series created above in place, but they can
            // no longer be reached through seriesX, seriesY or seriesW.
            seriesY = new LineSeries();
            seriesY.Color = OxyColors.Red;
           

            plot1.Series.Add(seriesY);
            seriesX = new LineSeries();
            seriesX.Color = OxyColors.Red;
            plot1.Series.Add(seriesX);
            seriesZ = new LineSeries();
            seriesZ.Color = OxyColors.Blue;
            plot1.Series.Add(seriesZ);
            seriesW = new LineSeries();
            seriesW.Color = OxyColors.Yellow;
            plot1.Series.Add(seriesW);
            plot1.LegendPosition = LegendPosition.RightBottom;

            plot1.Axes.Add(new LinearAxis { Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Output Acceleration (g)" });
            // Same fixed -100 to 100 bottom range as the offset chart, so the two sweeps line up
            // when compared.
            plot1.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Inclination (degree)" , Minimum= -100, Maximum = 100});

            AccelerationlPlotModel1 = plot1;
            AccelerationPlot1.DataContext = this;


            // Every input except assumption starts hidden. Axis_SelectionChanged reveals the set
            // for the chosen mode.
            labelrange.Visibility = Visibility.Hidden;
            labelsens.Visibility = Visibility.Hidden;
            labelstep.Visibility = Visibility.Hidden;
            step.Visibility = Visibility.Hidden;
            sensitivity.Visibility = Visibility.Hidden;
            AccelerationPlot.Visibility = Visibility.Hidden;
            AccelerationPlot2.Visibility = Visibility.Hidden;
            range.Visibility = Visibility.Hidden;
            assumption.Visibility = Visibility.Visible;
            offset.Visibility = Visibility.Hidden;
            offset1.Visibility = Visibility.Hidden;
            AxisSelect.Visibility = Visibility.Hidden;
            offsetlabel.Visibility = Visibility.Hidden;
            offg.Visibility = Visibility.Hidden;
            note.Visibility = Visibility.Hidden;
           
        }

        /// <summary>
        /// Maps the step list to Step in degrees (index 2 gives 0.25, for example), then validates
        /// range and redraws the sensitivity chart through plotter1. An index outside 0 to 5,
        /// including -1, leaves Step unchanged.
        /// </summary>
        private void step_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (step.SelectedIndex)
            {
                // Smaller steps give more points: range 90 with Step 0.01 makes 90 * 2 / 0.01 =
                // 18000 points in plotter1.
                case 0: Step = 1; break;
                case 1: Step = 0.5; break;
                case 2: Step = 0.25; break;
                case 3: Step = 0.1; break;
                case 4: Step = 0.05; break;
                case 5: Step = 0.01; break;

            }
          
             // Checked before any parse, so float.Parse never sees empty or blank text.
             if (string.IsNullOrWhiteSpace(range.Text))
            {
                MessageBox.Show("Input the Angle Range (1-90 degrees) ");


            }

            else if (float.Parse(range.Text) <= 0)
            {
                // Zero and negative values are rejected and the box is emptied, so the user has to
                // type a new range.
                MessageBox.Show("Below minimum Angle Range (1-90 degrees) ");
                range.Clear();


            }
            else if (float.Parse(range.Text) > 90)
            {
                MessageBox.Show("Beyond maximum Angle Range (1-90 degrees)");
                range.Clear();

            }
             else
            {

                // plotter1 repeats the step and range checks itself, because range_TextChanged
                // also calls it.
                plotter1();

            }


        }

        /// <summary>
        /// Turns the device choice into g range labels, resolution labels, Offset and Res, then
        /// redraws through PLOT. gset and Resolution pick Res; if either is -1 or has no matching
        /// case, Res keeps its last value and nothing is drawn. Devices 0 to 6 keep Res fixed for
        /// Resolution 0 and double it with each g step for Resolution 1. Devices 7 to 9 do the
        /// reverse, and device 10 gives both choices the same value.
        /// </summary>
        private void device_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs before the axis check, so even a call that is rejected for lack of an axis
            // leaves res2 enabled.
            res2.IsEnabled = true;

            // Without an axis choice, only the message is shown; the labels, Offset and Res stay
            // as they were.
            if(Axis.SelectedIndex==-1)
            {
                MessageBox.Show("Please Select Axis");

            }

            else if (device.SelectedIndex== 0)
            {
                g1.Content = "1.5g";
                g2.Content = "3 g";
                g3.Content = "6 g";
                g4.Content = "12g";

                res1.Content = "Full Resolution";
                res2.Content = "10 bit Resolution";
                Offset = 0.25;
             
                // Example: device 0 with gset 2 and Resolution 1 gives Res 0.0116. With Resolution
                // 0, every gset gives 0.0029.
                switch (gset.SelectedIndex)
                {
                    case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0029; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0058; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0116; PLOT(); }
                        break;
                    case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0232; PLOT(); }
                        break;

                }

            }
            else if (device.SelectedIndex == 1) {

                // This device offers only three g ranges, so g4 is left blank.
                g1.Content = "1 g";
                g2.Content = "2 g";
                g3.Content = "4 g";
                g4.Content = "";
                // This branch does not set res1 or res2, so they keep the text of the device
                // handled before. gset 3 has no case below, so choosing the blank fourth range
                // draws nothing.
                Offset = 0.125;

                switch (gset.SelectedIndex)
                {
                    case 0: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.001953; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.003906; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.007813; PLOT(); }
                        break;

                }

            }

            else if (device.SelectedIndex == 2)
            {
                // Devices 2 to 5 share this label set, Offset 0.035 and the Res table below.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "16 g";

                res1.Content = "Full Resolution";
                res2.Content = "10 bit Resolution";
                Offset = 0.035;
              
                switch (gset.SelectedIndex)
                {
                    // With Res 0.0039, PLOT draws 2 / 0.0039 = 512.82, rounded to 513 steps, and
                    // shows a resolution angle of about 0.2235 degrees.
                    case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                        break;
                    case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                        break;

                }
                
            }

            else if (device.SelectedIndex == 3)
            {
                // Same labels, Offset and Res table as device 2.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "16 g";

                res1.Content = "Full Resolution";
                res2.Content = "10 bit Resolution";
                Offset = 0.035;

                switch (gset.SelectedIndex)
                {
                    case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                        break;
                    case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                        break;

                }
                
            }

            else if (device.SelectedIndex == 4)
            {
                // Same labels, Offset and Res table as device 2, with the statements in a
                // different order.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "16 g";
                Offset = 0.035;
               res1.Content= "Full Resolution";
                res2.Content = "10 bit Resolution";
               
                switch (gset.SelectedIndex)
                {
                    case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                        break;
                    case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                        break;

                }
                
            }
            else if (device.SelectedIndex == 5)
            {
                // Same as device 2 in every value.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "16 g";

                res1.Content = "Full Resolution";
                res2.Content = "10 bit Resolution";
                Offset = 0.035;
               
                switch (gset.SelectedIndex)
                {
                    case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                        break;
                    case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                        break;

                }
                
            }
            else if (device.SelectedIndex == 6)
            {

                // Both resolution choices change Res here. Index 0 stays at 0.00195, while index 1
                // starts at 0.00391 and doubles with each g step. With only three ranges, gset 3
                // draws nothing.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "";
                Offset = 0.05;

                res1.Content = "Full Resolution";
                res2.Content = "10 bit Resolution";

                switch (gset.SelectedIndex)
                {
                    case 0: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.00391; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.00781; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                            else if (Resolution.SelectedIndex == 1) { Res = 0.01563; PLOT(); }
                        break;

                }

            }
            else if (device.SelectedIndex == 7)
            {

                // From this device on, the if tests Resolution 1 before 0. Index 1 keeps Res fixed
                // and index 0 doubles it per g step.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "";
                res1.Content = "Full Resolution";
                res2.Content = "";
                Offset = 0.025;

                switch (gset.SelectedIndex)
                {
                    // These Res values are tiny, so PLOT builds very long sweeps: 2 / 3.9e-06 is
                    // about 512820.5, which Convert.ToInt32 rounds to 512821 steps, giving eight
                    // arrays of 512822 doubles each.
                    case 0: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 3.9e-06; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 7.8e-06; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 1.56e-05; PLOT(); }
                        break;

                }

            }
            else if (device.SelectedIndex == 8)
            {
                // This branch leaves res2's text as the previous device set it.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "";
                res1.Content = "Full Resolution";
                Offset = 0.15;


                switch (gset.SelectedIndex)
                {
                    // Res 0.004 gives 500 steps in PLOT; Res 0.001 gives exactly 2000.
                    case 0: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.002; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.004; PLOT(); }
                        break;

                }

            }
            else if (device.SelectedIndex == 9)
            {
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "";
                res1.Content = "Full Resolution";
                res2.Content = "";
                // res2 is enabled again at the start of this handler when another device is chosen.
                res2.IsEnabled = false;
                // Offset is the same 0.035 as devices 2 to 5 and 10, while Res follows the device
                // 8 table.
                Offset = 0.035;
                switch (gset.SelectedIndex)
                {
                    case 0: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.002; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.004; PLOT(); }
                        break;

                }

            }
            else if (device.SelectedIndex == 10)
            {
                // Res here depends only on gset: 0.00025, 0.0005 or 0.001, whichever resolution is
                // chosen.
                g1.Content = "2 g";
                g2.Content = "4 g";
                g3.Content = "8 g";
                g4.Content = "";
                res1.Content = "Full Resolution";
                res2.Content = "";
                Offset = 0.035;
              
                switch (gset.SelectedIndex)
                {
                    // Res 0.00025 gives 2 / 0.00025 = 8000 steps and a resolution angle of about
                    // 0.0143 degrees.
                    case 0: if (Resolution.SelectedIndex == 1) { Res = 0.00025; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.00025; PLOT(); }
                        break;
                    case 1: if (Resolution.SelectedIndex == 1) { Res = 0.0005; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.0005; PLOT(); }
                        break;
                    case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                            else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                        break;

                }

            }


        }

        /// <summary>
        /// Repeats the device handler's lookup when the g range changes, guarded by a device check
        /// instead of an axis check. It never re-enables res2, so after device 9, res2 stays
        /// disabled until device_SelectionChanged runs.
        /// </summary>
        private void gset_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(device.SelectedIndex==-1)
            {
                MessageBox.Show("Please Select Device");

            }

            else{

                // Each device branch below matches the one in device_SelectionChanged, labels,
                // Offset and Res included. A change to one table has to be copied into the other
                // two handlers to keep results independent of which box was changed last.
                if (device.SelectedIndex == 0)
                {
                    g1.Content = "1.5g";
                    g2.Content = "3 g";
                    g3.Content = "6 g";
                    g4.Content = "12g";
                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";

                    Offset = 0.25;

                    // Example: gset 3 with Resolution 1 gives Res 0.0232, so PLOT makes 2 / 0.0232
                    // = 86.2, rounded to 86 steps, and shows about 1.329 degrees.
                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0029; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0058; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0116; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0232; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 1) {

                    // As in the device handler, this branch leaves the res1 and res2 text
                    // unchanged.
                    g1.Content = "1 g";
                    g2.Content = "2 g";
                    g3.Content = "4 g";
                    g4.Content = "";

                    Offset = 0.125;

                    switch (gset.SelectedIndex)
                    {
                        // Res 0.001953 gives 2 / 0.001953 = 1024.06, rounded to 1024 steps. Res
                        // 0.007813 rounds to 256.
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.001953; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.003906; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.007813; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 2)
                {
                    // Devices 2 to 5 share this table. Res 0.0312 gives 2 / 0.0312 = 64.1, rounded
                    // to 64 steps, about 1.788 degrees per step.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";
                    Offset = 0.035;

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 3)
                {
                    // Same labels, Offset and Res table as device 2.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";
                    Offset = 0.035;

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 4)
                {
                    // Same labels, Offset and Res table as device 2.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";
                    Offset = 0.035;
                    res1.Content= "Full Resolution";
                    res2.Content = "10 bit Resolution";

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 5)
                {
                    // Same labels, Offset and Res table as device 2.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";
                    Offset = 0.035;

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 6)
                {

                    // Resolution 1 here gives 0.00391, 0.00781 or 0.01563. The last one rounds 2 /
                    // 0.01563 = 127.96 to 128 steps.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    Offset = 0.05;

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.00391; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.00781; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.01563; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 7)
                {

                    // Resolution 1 is tested first and keeps Res at 3.9e-06. Resolution 0 doubles
                    // it per g step.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    res2.Content = "";
                    Offset = 0.025;

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 3.9e-06; PLOT(); }
                            break;
                        // Res 7.8e-06 gives 2 / 7.8e-06 = 256410.26, rounded to 256410 steps;
                        // 1.56e-05 gives 128205.
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 7.8e-06; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 1.56e-05; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 8)
                {
                    // As in the device handler, res2's text is left as it was.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    Offset = 0.15;


                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.002; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.004; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 9)
                {
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    res2.Content = "";
                    // Disabled here as well; only device_SelectionChanged turns it back on.
                    res2.IsEnabled = false;
                    Offset = 0.035;

                    switch(gset.SelectedIndex){
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.002; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.004; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 10)
                {
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    res2.Content = "";
                    Offset = 0.035;

                    // Both resolution choices share each value, so here only the g range changes
                    // Res.
                    switch(gset.SelectedIndex){
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 0.00025; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.00025; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 0.0005; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.0005; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                            break;

                    }

                }
            }   
        }

        /// <summary>
        /// Rebuilds the output acceleration chart from Res and axis. The point count is 2 / Res
        /// rounded to the nearest integer, plus one, so the sweep runs from 1 down to about -1 in
        /// Res steps. Res must be positive: at 0, 2 / Res is infinity and Convert.ToInt32 throws
        /// OverflowException.
        /// </summary>
        private void PLOT()
        { 
            res.Visibility = Visibility.Visible;
          
          
            // Clears the series the fields currently hold, then drops every series from plot1. The
            // branch for the current mode then creates fresh ones.
            seriesX.Points.Clear();
            seriesZ.Points.Clear();
            seriesW.Points.Clear();
            seriesY.Points.Clear();
            plot1.Series.Clear();


            
            // Angle in degrees whose sine is one Res step, shown in res. For Res 0.0039 this is
            // about 0.2235.
            double thetaRes = Math.Asin(Res) * 180 / Math.PI;

            res.Text = thetaRes.ToString("0.0000");

            // For Res 0.0039, 2 / 0.0039 is about 512.82, so lsbSteps is 513.
            double A = 2 / Res;

            int lsbSteps = Convert.ToInt32(A);

            

            // Sized lsbSteps + 1, because both loops run i from 0 to lsbSteps inclusive.
            double[] Ax = new double[(lsbSteps + 1)];
            double[] thetaX = new double[(lsbSteps + 1)];
            double[] Ay = new double[(lsbSteps + 1)];
            double[] thetaY = new double[(lsbSteps + 1)];
            double[] dblANS = new double[(lsbSteps + 1)];
            double[] dblBNS = new double[(lsbSteps + 1)];
            double[] dblCNS = new double[(lsbSteps + 1)];
            double[] dblDNS = new double[(lsbSteps + 1)];
 
            

            // Single-axis sweep: the output falls from 1 by Res per step, and the angle is its
            // arcsine. Rounding can take the last value below -1, where Math.Asin returns NaN;
            // with Res 0.0039 the last output is 1 - 0.0039 * 513 = -1.0007.
            if (axis == 0)
            { 
             // Only this one series is added in this mode. seriesX and seriesW keep pointing at
             // series no longer in plot1.
             seriesY = new LineSeries();
             seriesY.Title = "1-Axis";
             seriesY.Color = OxyColors.Red;
             plot1.Series.Add(seriesY);
                
                for (int i = 0; i <= lsbSteps; i++)
                {
                    Ay[i] = 1 - (Res * i);
                    thetaY[i] = (Math.Asin(Ay[i]) * 180) / Math.PI;
                    seriesY.Points.Add(new DataPoint(thetaY[i], Ay[i]));
                }
            }


             // Two-axis sweep: the actual angle is 90 times the normalized value, so it falls from
             // 90 to about -90. The X and Y components are its sine and cosine, and the arctangent
             // of their ratio recovers the angle.
             if (axis >= 1)
             {
                    seriesY = new LineSeries();
                    seriesY.Title = "Y-Axis";
                    seriesY.LineStyle = LineStyle.Dash;
                    seriesY.Color = OxyColors.LightSkyBlue;
         
                    seriesX = new LineSeries();
                    seriesX.Title = "X-Axis";

                    seriesX.Color = OxyColors.LightSeaGreen;
                    seriesX.LineStyle = LineStyle.Dash;
                    seriesW = new LineSeries();
                    seriesW.Title = "2-Axis";
                 
                    seriesW.StrokeThickness=3;
                    seriesW.Color = OxyColors.Red;
                    plot1.Series.Add(seriesW);
                    plot1.Series.Add(seriesX);
                    plot1.Series.Add(seriesY);
 
                for (int i = 0; i <= lsbSteps; i++)
                {
                    Ax[i] = 1 - (Res * i);
                    // Example with Res 0.0039: i = 0 gives 90 degrees, and i = 256 gives Ax = 1 -
                    // 0.9984 = 0.0016, so 0.144 degrees.
                    thetaX[i] = 90 * Ax[i];
                    dblANS[i] = Math.Sin(thetaX[i] * Math.PI / 180);
                    dblBNS[i] = Math.Cos(thetaX[i] * Math.PI / 180);
                    // At 90 degrees the cosine is about 6e-17 rather than 0, so the ratio is huge
                    // but finite and Math.Atan returns close to 90.
                    dblCNS[i] = (dblANS[i] / dblBNS[i]);
                    dblDNS[i] = Math.Atan(dblCNS[i]) * 180 / Math.PI;

                    // Only the rounding overshoot reaches here. With Res 0.0039 the last step is
                    // -90.063 degrees, whose cosine is about -0.0011. The ratio turns positive and
                    // Math.Atan gives about +89.94, so the point is forced to -90 to match the end
                    // of the sweep.
                    if (Ax[i] < -1)
                    {
                        dblDNS[i] = -90;
                    }

                    // The 2-Axis curve puts the recovered angle on the x axis and the normalized
                    // value on the y axis. The X and Y curves plot their components against the
                    // actual angle.
                    seriesW.Points.Add(new DataPoint(dblDNS[i], Ax[i]));
                    seriesX.Points.Add(new DataPoint(thetaX[i], dblANS[i]));
                    seriesY.Points.Add(new DataPoint(thetaX[i], dblBNS[i]));
                    
                }
             } AccelerationPlot1.InvalidatePlot(true);

        }

        /// <summary>
        /// Redraws using the Res and Offset already set by the last lookup. It checks that all four
        /// selections are made but does not look Res up again.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            if (Axis.SelectedIndex == -1)
            {

                MessageBox.Show("Please Select Axis");
            }
            else if (device.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Device");

            }
            else if (gset.SelectedIndex == -1)
            {

                MessageBox.Show("Please Select g Settings");
            }
            else if (Resolution.SelectedIndex == -1)
            {

                MessageBox.Show("Please Select Resolution Settings");
            }
            else
            {
                PLOT();
            } 


        }

        /// <summary>
        /// Switches between single-axis and two-axis mode. It first clears device, g range and
        /// resolution so they must be chosen again. It then empties every series, refreshes all
        /// three charts, and shows or hides the inputs for the chosen mode.
        /// </summary>
        private void Axis_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            Resolution.SelectedIndex = -1;
            gset.SelectedIndex = -1;
            device.SelectedIndex = -1;
            seriesX.Points.Clear();
            seriesY.Points.Clear();
            seriesW.Points.Clear();
            seriesZ.Points.Clear();
            seriesJ.Points.Clear();
            // seriesActual exists only after plotter has run, hence the null-conditional.
            seriesActual?.Points.Clear();

            // Default visibility for both modes; the cases below override it.
            res.Visibility = Visibility.Hidden;
            sensitivity.Visibility = Visibility.Hidden;
            offset.Visibility = Visibility.Visible;
            offset1.Visibility = Visibility.Visible;
            AxisSelect.Visibility = Visibility.Visible;
            offsetlabel.Visibility = Visibility.Visible;
            offg.Visibility = Visibility.Visible;


            // Passing true makes each view refresh its data, so the emptied series disappear.
            AccelerationPlot1.InvalidatePlot(true);
            AccelerationPlot.InvalidatePlot(true);
            AccelerationPlot2.InvalidatePlot(true);


            // Configure the controller that the PlotViews share. Unbind the mouse wheel.
            ChartController.UnbindMouseWheel();
            

            // Bind the mouse wheel to the Zoom Wheel command.
            ChartController.BindMouseWheel(OxyModifierKeys.Shift, PlotCommands.ZoomWheel);
           

            // After the rebinding above, the wheel zooms only while Shift is held. Index 0 is
            // single-axis mode and index 1 is two-axis mode; any other index leaves axis and the
            // layout as set above.
            switch (Axis.SelectedIndex)
            {

                case 0:
                    seriesX.Points.Clear();
                    seriesY.Points.Clear();
                    seriesW.Points.Clear();
                    seriesZ.Points.Clear();

                    labelrange.Visibility = Visibility.Visible;
                    labelsens.Visibility = Visibility.Visible;
                    labelstep.Visibility = Visibility.Visible;
                    step.Visibility = Visibility.Visible;
                    sensitivity.Visibility = Visibility.Visible;
                    // Resets the displayed sensitivity until plotter1 writes a new value.
                    sensitivity.Text = "0";
                    AccelerationPlot.Visibility = Visibility.Visible;
                    AccelerationPlot2.Visibility = Visibility.Hidden;
                    range.Visibility = Visibility.Visible;
                    assumption.Visibility = Visibility.Visible;
                    offset.Visibility = Visibility.Hidden;
                    offset1.Visibility = Visibility.Hidden;
                    AxisSelect.Visibility = Visibility.Hidden;
                    offsetlabel.Visibility = Visibility.Hidden;
                    offg.Visibility = Visibility.Hidden;
                    note.Visibility = Visibility.Hidden;
                    // Selects the single-curve branch in PLOT.
                    axis = 0;

                    // Cleared first so that plot1 keeps exactly two axes, however often the mode
                    // changes.
                    plot1.Axes.Clear();
                    plot1.Axes.Add(new LinearAxis { Position = AxisPosition.Left, IsZoomEnabled = true, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Output Acceleration (g)" });
                    plot1.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Inclination (degree)", IsZoomEnabled = true, Minimum = -100, Maximum = 100 });

                    break;
                case 1:
                    // Set first so that a later PLOT call draws the X, Y and 2-Axis curves.
                    axis = 1;

                    seriesX.Points.Clear();
                    seriesY.Points.Clear();
                    seriesW.Points.Clear();
                    seriesZ.Points.Clear();

                    // Same axes as case 0, without the explicit IsZoomEnabled flag.
                    plot1.Axes.Clear();
                    plot1.Axes.Add(new LinearAxis { Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Output Acceleration (g)" });
                    plot1.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Inclination (degree)", Minimum = -100, Maximum = 100 });


                    labelrange.Visibility = Visibility.Hidden;
                    labelsens.Visibility = Visibility.Hidden;
                    labelstep.Visibility = Visibility.Hidden;
                    step.Visibility = Visibility.Hidden;
                    sensitivity.Visibility = Visibility.Hidden;
                    AccelerationPlot.Visibility = Visibility.Hidden;
                    // Shows the offset error chart and its inputs, and hides the sensitivity
                    // inputs and chart.
                    AccelerationPlot2.Visibility = Visibility.Visible;
                    range.Visibility = Visibility.Hidden;
                    assumption.Visibility = Visibility.Visible;
                    offset.Visibility = Visibility.Visible;
                    offset1.Visibility = Visibility.Visible;
                    AxisSelect.Visibility = Visibility.Visible;
                    offsetlabel.Visibility = Visibility.Visible;
                    offg.Visibility = Visibility.Visible;
                    note.Visibility = Visibility.Visible;

                    break;
                

            }

        }

       


        /// <summary>
        /// Rejects any typed text that contains a character other than a digit or a dot, so minus
        /// signs and letters never reach the numeric boxes by typing. It checks characters only,
        /// not the shape of the number, so a second dot is still accepted.
        /// </summary>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9.]");
            e.Handled = regex.IsMatch(e.Text);
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
           
            

        }

        /// <summary>
        /// Draws the incremental sensitivity chart. For each angle theta from -range upward by
        /// Step, it plots sin(theta + Step) - sin(theta), times 1000, against theta. The
        /// sensitivity box shows the first point, which is also the smallest, because the increment
        /// follows the cosine of the midpoint angle and the end points sit farthest from 0.
        /// </summary>
        public void plotter1()
        {

            // These checks repeat those of both callers, so neither call path can draw with a
            // missing step or an out-of-range value.
            if(step.SelectedIndex==-1)
             {  MessageBox.Show("Please select step size");
                 
             }
             else if (string.IsNullOrWhiteSpace(range.Text))
             {
                MessageBox.Show("No input in Angle Range ");


             }
            else if ( float.Parse(range.Text) <= 0)
            {
                MessageBox.Show("Below minimum Angle Range (1-90 degrees)");
              
                   
            }
             else if (float.Parse(range.Text) > 90)
             {
                 MessageBox.Show("Beyond maximum Angle Range(1-90 degrees)");
              
             }
             else
             {
                 // Cleared before refilling, so the chart shows only the current sweep.
                 seriesJ.Points.Clear();
                 // stepCount is the count of Step-sized increments across the symmetric range
                 // from -range to +range. For example, range 45 with Step 0.5 gives 180 points.
                 double stepCount = (double.Parse(range.Text) * 2) / Step;

                 // Rounds to the nearest integer, so a range that is not a whole multiple of Step
                 // still starts at -range but ends short of +range. Range 10.3 with Step 0.25
                 // gives 82.4, so 82 points, the last at 9.95 degrees.
                 int pointCount = Convert.ToInt32(stepCount);

                 double[] theta1 = new double[pointCount];


                 double[] d2 = new double[pointCount];
                 double[] sensi = new double[pointCount];


                 for (int n = 0; n < pointCount; n++)
                 {
                     // Angles start at -range and climb by Step. stepCount * Step / 2 equals the
                     // entered range, so for range 45 the first angle is -45.
                     theta1[n] = -(stepCount * Step / 2) + Step * n;



                     // One Step in radians, the same for every point.
                     double b1 = (Step * Math.PI / 180);
                     d2[n] = (theta1[n] * Math.PI / 180);
                     // Example for range 45 and Step 0.5: at n = 0, sin(-44.5°) - sin(-45°) is
                     // about 0.0062, plotted as about 6.198.
                     sensi[n] = (Math.Sin(d2[n] + b1) - Math.Sin(d2[n]));


                     seriesJ.Points.Add(new DataPoint(theta1[n], sensi[n] * 1000));

                 }


                 AccelerationPlot.InvalidatePlot(true);

                 // Needs at least one point. A range below half a Step, such as 0.2 with Step 1,
                 // rounds pointCount to 0, and reading sensi[0] then throws
                 // IndexOutOfRangeException.
                 double sens = sensi[0] * 1000;
                  sensitivity.Text = sens.ToString("0.0000");

             }


        }

        /// <summary>
        /// Redraws the offset error chart when this selection changes. It first checks that the
        /// offset text is within 1 to 999 and that all four other selections are made. Empty offset
        /// text returns without a message.
        /// </summary>
        private void offset_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (string.IsNullOrWhiteSpace(offg.Text))
            {

            }

            else if (float.Parse(offg.Text) < 1)
            {
                // Clearing the box makes the user enter the offset again.
                MessageBox.Show("Below minimum offset value (1-999 mg) ");
                offg.Clear();


            }
            else if (float.Parse(offg.Text) > 999)
            {
                MessageBox.Show("Beyond maximum offset value (1-999 mg)");
                offg.Clear();


            }
            else if (Axis.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Axis");
            }

            else if (device.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Device");

            }

            else if (gset.SelectedIndex == -1)
            {

                MessageBox.Show("Please Select g Settings");
            }
            else if (Resolution.SelectedIndex == -1)
            {

                MessageBox.Show("Please Select Resolution Settings");
            }
            else
            {
                plotter();
            }

        }


        /// <summary>
        /// Draws the offset error chart. It sweeps the actual angle from 90 down to about -90 in
        /// the same steps as PLOT, adds the offset to one of the two components, recovers the angle
        /// with the arctangent, and plots recovered minus actual against actual. Example: offg 10
        /// on the X component at 0 degrees gives atan(0.01 / 1), about 0.573 degrees of error.
        /// </summary>
        public void plotter()
        {
            // Removes every series, including the ones the constructor added, so plot2 holds only
            // the two series added below.
            plot2.Series.Clear();
         
            res.Visibility = Visibility.Visible;
            seriesIdeal = new LineSeries();
            
            seriesIdeal.Color = OxyColors.Red;
           

            seriesActual = new LineSeries();

            seriesActual.Color = OxyColors.Blue;
            
            seriesActual.LineStyle = LineStyle.Dash;

            plot2.Series.Add(seriesIdeal);
            plot2.Series.Add(seriesActual);


            // Same Res display and step count as PLOT, with the same need for Res above 0.
            double thetaRes = Math.Asin(Res) * 180 / Math.PI;

           res.Text = thetaRes.ToString("0.0000");

            double A = 2 / Res;

            int lsbSteps = Convert.ToInt32(A);

            double[] thetaX = new double[(lsbSteps + 1)];
            double[] Ay = new double[(lsbSteps + 1)];
            double[] thetaY = new double[(lsbSteps + 1)];
            double[] dblANS = new double[(lsbSteps + 1)];
            double[] dblBNS = new double[(lsbSteps + 1)];
            double[] dblCNS = new double[(lsbSteps + 1)];
            double[] dblDNS = new double[(lsbSteps + 1)];

            // Rebuilt on every call so the left axis carries the error title. The bottom axis
            // keeps the -100 to 100 limits.
            plot2.Axes.Clear();
            plot2.Axes.Add(new LinearAxis { Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Calculated Angle Error (degree)" });
            plot2.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot, Title = "Inclination (degree)", Minimum = -100, Maximum = 100 });

            for (int i = 0; i < (lsbSteps + 1); i++)
            {

                    // Evaluated on every pass, although the result does not change within the
                    // loop. If AxisSelect is -1, xnoise1 and ynoise1 keep the values from the
                    // previous call, 0 at first.
                    switch (AxisSelect.SelectedIndex)
                    {
                        // Divides the mg entry by 1000 to get g; both callers accept only 1 to
                        // 999, which gives 0.001 to 0.999.
                        case 0: xnoise1 = Convert.ToDouble(offg.Text) / 1000;
                            ynoise1 = 0;
                            break;
                        case 1:
                            ynoise1 = Convert.ToDouble(offg.Text) / 1000;
                            xnoise1 = 0;
                            break;

                    }
            
                    // thetaY and thetaX hold the same angle; thetaY is kept separately because its
                    // last entry is replaced below.
                    Ay[i] = 1 - (Res * i);
                    thetaY[i] = 90 * Ay[i];

                    thetaX[i] = 90 * Ay[i];
                    // At 45 degrees with xnoise1 0.01, the ratio is 0.7171 / 0.7071, about 1.0141.
                    // The recovered angle is then about 45.40, an error of about 0.40 degrees.
                    dblANS[i] = Math.Sin(thetaX[i] * Math.PI / 180) + xnoise1;
                    dblBNS[i] = Math.Cos(thetaX[i] * Math.PI / 180) + ynoise1;

                    dblCNS[i] = dblANS[i] / dblBNS[i];
                    dblDNS[i] = Math.Atan(dblCNS[i]) * 180 / Math.PI;

                    // For an X offset, the last recovered angle is pinned to -90. The write runs
                    // on every pass but sticks only on the final one, where it replaces the value
                    // just computed. Without it, the last step lies past -90 degrees, with cosine
                    // about -0.0011 and sine plus 0.01 about -0.99, so the ratio is positive and
                    // the arctangent gives about +89.94.
                    if (AxisSelect.SelectedIndex == 0)
                    {

                        dblDNS[lsbSteps] = -90;

                    }

                    // The actual angle of the last point is set to exactly -90. With an X offset,
                    // the final error is then 0 rather than a jump of about 180 degrees.
                    if (i == lsbSteps)
                     {
                         thetaY[i] = -90;
                     }
                     // Only the error is plotted; the y value is recovered minus actual angle in
                     // degrees.
                     seriesActual.Points.Add(new DataPoint(thetaY[i], dblDNS[i] - thetaY[i]));
                
            }
            AccelerationPlot2.InvalidatePlot(true);
           
        }

        /// <summary>
        /// Validates range on every edit and redraws the sensitivity chart when the value is
        /// usable. Each keystroke triggers it, so typing 100 draws for 1 and 10, then rejects 100
        /// and clears the box.
        /// </summary>
        private void range_TextChanged(object sender, TextChangedEventArgs e)
        {
             if (string.IsNullOrWhiteSpace(range.Text))
            {

            }

            else if (!float.TryParse(range.Text, out float value) || value <= 0)
            {
                // A TryParse failure counts as below minimum, so text that is not a number, such
                // as a lone dot, also clears the box.
                MessageBox.Show("Below minimum Angle Range (1-90 degrees) ");
                range.Clear();


            }
            else if (float.Parse(range.Text) > 90)
            {
                MessageBox.Show("Beyond maximum Angle Range (1-90 degrees)");
                range.Clear();

            }
          
          else if (step.SelectedIndex == -1)
            {
                // A range typed before a step is chosen is discarded.
                MessageBox.Show("Select Step size");
                range.Clear();

            }
          
            else
            {

                 plotter1();
               

            }
        }

        /// <summary>
        /// Same pattern for the offset box, with limits of 1 to 999 mg. Because a lone 0 is below
        /// 1, any entry starting with 0 is cleared on its first keystroke.
        /// </summary>
        private void offg_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(offg.Text))
            {

            }

            else if (!float.TryParse(offg.Text, out float value) || value < 1)
            {
                MessageBox.Show("Below minimum offset value (1-999 mg) ");
                offg.Clear();


            }
            else if (float.Parse(offg.Text) > 999)
            {
                MessageBox.Show("Beyond maximum offset value (1-999 mg)");
                offg.Clear();


            }
            else if (Axis.SelectedIndex == 1 && Res > 0)
            {
                // Res > 0 means one of the lookups has matched a case; without this check, plotter
                // would divide 2 by 0.
                plotter();
            }
        }

        /// <summary>
        /// Third copy of the device lookup, run when the resolution choice changes. It checks only
        /// gset, so with no device selected no branch matches and nothing happens, with no message.
        /// </summary>
        private void res_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {


            if (gset.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select g Settings");

            }

            else
            {

                if (device.SelectedIndex == 0)
                {
                    g1.Content = "1.5g";
                    g2.Content = "3 g";
                    g3.Content = "6 g";
                    g4.Content = "12g";

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";
                    Offset = 0.25;
             
                    // Example: Resolution 0 keeps Res 0.0029 for every g range, which gives 690
                    // steps in PLOT and about 0.1662 degrees.
                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0029; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0058; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0116; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0029; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0232; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 1)
                {

                    // This branch, like its copies, leaves the res1 and res2 text unchanged.
                    g1.Content = "1 g";
                    g2.Content = "2 g";
                    g3.Content = "4 g";
                    g4.Content = "";

                    Offset = 0.125;
                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.001953; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.003906; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.001953; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.007813; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 2)
                {
                    // Devices 2 to 5 share this table, identical to the other two handlers.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";
                    Offset = 0.035;
                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 3)
                {
                    // Same labels, Offset and Res table as device 2.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";
                    Offset = 0.035;

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 4)
                {
                    // Same labels, Offset and Res table as device 2.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";
                    Offset = 0.035;
                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 5)
                {
                    // Same labels, Offset and Res table as device 2.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "16 g";

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";
                    Offset = 0.035;

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0039; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0078; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0156; PLOT(); }
                            break;
                        case 3: if (Resolution.SelectedIndex == 0) { Res = 0.0039; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.0312; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 6)
                {

                    // Both resolution choices change Res for this device: index 0 stays at
                    // 0.00195, while index 1 doubles from 0.00391.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    Offset = 0.05;

                    res1.Content = "Full Resolution";
                    res2.Content = "10 bit Resolution";

                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.00391; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.00781; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 0) { Res = 0.00195; PLOT(); }
                                else if (Resolution.SelectedIndex == 1) { Res = 0.01563; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 7)
                {

                    // Resolution 1 is tested first here, matching the other copies of this branch.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    res2.Content = "";
                    Offset = 0.025;

                    switch (gset.SelectedIndex)
                    {
                        // With Res 3.9e-06, PLOT builds 512821 steps, the longest sweep in the
                        // table.
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 3.9e-06; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 7.8e-06; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 3.9e-06; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 1.56e-05; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 8)
                {
                    // res2's text is left as the previous device set it.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    Offset = 0.15;

                    switch (gset.SelectedIndex)
                    {
                        // Res 0.002 gives exactly 1000 steps; Res 0.004 gives 500.
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.002; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.004; PLOT(); }
                            break;

                    }
                   
                }
                else if (device.SelectedIndex == 9)
                {
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    res2.Content = "";
                    // Disabled again here; only device_SelectionChanged re-enables it.
                    res2.IsEnabled = false;
                    Offset = 0.035;


                    switch (gset.SelectedIndex)
                    {
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.002; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.004; PLOT(); }
                            break;

                    }

                }
                else if (device.SelectedIndex == 10)
                {
                    // Res depends only on gset for this device, as in the other two handlers.
                    g1.Content = "2 g";
                    g2.Content = "4 g";
                    g3.Content = "8 g";
                    g4.Content = "";
                    res1.Content = "Full Resolution";
                    res2.Content = "";
                    Offset = 0.035;

                    switch (gset.SelectedIndex)
                    {
                        // Res 0.0005 gives 4000 steps; Res 0.001 gives 2000.
                        case 0: if (Resolution.SelectedIndex == 1) { Res = 0.00025; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.00025; PLOT(); }
                            break;
                        case 1: if (Resolution.SelectedIndex == 1) { Res = 0.0005; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.0005; PLOT(); }
                            break;
                        case 2: if (Resolution.SelectedIndex == 1) { Res = 0.001; PLOT(); }
                                else if (Resolution.SelectedIndex == 0) { Res = 0.001; PLOT(); }
                            break;

                    }

                }

            }

        }

        }
      
    }
