/*
 * xUnit tests start App the way the example does: they queue button clicks on the shared
 * dispatcher, drain them with Run, then inspect the page's tile view. They check that clicks add
 * captioned tiles with manual-mode fluid controls, and that maximizing and restoring move the
 * fluid controls between Small, Large and Normal. They also check that an exception from a queued
 * action is written to standard error as a script call while later actions still run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Test;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        // Starts App as the example does.
        static RadTileView Start(int clicks)
        {
            var app = new App();
            for (int i = 0; i < clicks; i++)
            {
                // The lambda reads RootVisual only when Run executes it, after Startup; Single
                // also checks that the page holds exactly one RadButton.
                Deployment.Current.Dispatcher.BeginInvoke(() => ((MainPage)app.RootVisual).ChildrenOfType<RadButton>().Single().OnClick());
            }
            app.Run();
            return (RadTileView)((MainPage)app.RootVisual).FindName("myTileView");
        }

        [Fact]
        public void StartShowsEmptyTileView()
        {
            Assert.Empty(Start(0).Items);
        }

        [Fact]
        public void ClicksAddCaptionedTiles()
        {
            RadTileView tileView = Start(2);

            Assert.Equal(["Item 0", "Item 1"], tileView.ChildrenOfType<RadTileViewItem>().Select(t => t.Header));
            Assert.Equal(["Item 0", "Item 1"], tileView.ChildrenOfType<TextBlock>().Select(t => t.Text));
            Assert.All(tileView.ChildrenOfType<RadFluidContentControl>(), f => Assert.Equal((ContentChangeMode.Manual, FluidContentControlState.Normal), (f.ContentChangeMode, f.State)));
        }

        [Fact]
        public void TileStateSwitchesFluidState()
        {
            RadTileView tileView = Start(2);
            var fluids = tileView.ChildrenOfType<RadFluidContentControl>().ToArray();

            tileView.MaximizedItem = tileView.Items[1];
            Assert.Equal([FluidContentControlState.Small, FluidContentControlState.Large], fluids.Select(f => f.State));
            Assert.Equal(["Orange", "Red", "Purple", "Blue"], tileView.ChildrenOfType<Grid>().Select(g => g.Background.Color.Name));
            tileView.MaximizedItem = null;
            Assert.All(fluids, f => Assert.Equal(FluidContentControlState.Normal, f.State));
        }

        [Fact]
        public void UnhandledErrorIsReportedToPageAndRunGoesOn()
        {
            var error = new StringWriter();
            // Process-wide redirection; the stub's HtmlWindow.Eval writes to this writer.
            Console.SetError(error);
            bool ranOn = false;
            var app = new App();
            Deployment.Current.Dispatcher.BeginInvoke(() => throw new Exception("Say \"hi\"\r\nthere"));
            Deployment.Current.Dispatcher.BeginInvoke(() => ranOn = true);
            app.Run();

            Assert.True(ranOn);
            // The expected text shows the double quotes turned into apostrophes and \r\n into a \n
            // escape, so the message fits inside a script string literal.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application Say 'hi'\\nthere", error.ToString());
        }
    }
}
