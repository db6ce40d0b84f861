/*
 * Drives the motor selection windows through MainForm and checks load-chain calculation, motor
 * search, project save and open, profile conversion, and unit conversion. Projects are written and
 * read with XmlSerializer as temp files, and Dispose deletes them after each test. WriteProject
 * builds the shared project, and OpenAndSearch opens a file from the toolbar and returns the names
 * of the motors found. AddPart and Click drive picture boxes and the part dialog. Modal prompts
 * are answered ahead of time with Ui.Answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using MotorSelection;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;
using ServoMontior;
using Xunit;

namespace ServoSuite.Tests
{
    public class MotorSelectionTests : IDisposable
    {
        private static readonly string ProjectFile = Path.Combine(Path.GetTempPath(), "motor-project.xml");
        private static readonly string SavedFile = Path.Combine(Path.GetTempPath(), "motor-project-saved.xml");

        /// <summary>
        /// xUnit creates a new instance for each test and calls Dispose after it, so both temp
        /// files go after every test; File.Delete ignores missing files.
        /// </summary>
        public void Dispose()
        {
            File.Delete(ProjectFile);
            File.Delete(SavedFile);
        }

        [Fact]
        public void ChainBuiltByPicturesGivesTheScrewFormulasAtTheMotorShaft()
        {
            Thread.CurrentThread.IsBackground = false;
            Drive.Connect();
            using (var main = new MainForm())
            {
                main.Show();
                var form = Open(main, "Motor selection (servo)");
                // Adds two parts by their type names, taking the first picture of each, then
                // presses the button labelled 计算.
                AddPart(form, "旋转到直线", 0);
                AddPart(form, "直线负载", 0);
                Ui.All(form).OfType<Button>().Single(b => b.Text == "计算").PerformClick();
                // Screw: pitch 1 cm, diameter 2 cm, length 50 cm, steel; table 10 kg, load 20 kg,
                // friction 0.1, efficiency 0.9.
                var inertia = 30 * 1.0 / (4 * Math.PI * Math.PI) + Math.PI * 7.9e-3 * 16 * 50 / 32;
                // Friction torque is 0.1 times 30 kg times G, times the 1 cm pitch as 1e-2,
                // divided by 2π and the 0.9 efficiency.
                var friction = 0.1 * 30 * DataInteraction.G * 1e-2 / (2 * Math.PI * 0.9);
                // Each label line reads as a name, a colon, then a value and a unit. The value is
                // the text before the first space, parsed with the invariant culture.
                var shaft = Ui.All(form).OfType<Label>().Single(l => l.Text.Contains("kg·m^2")).Text.Split('\n').Select(l => double.Parse(l.Split(':')[1].Trim().Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture)).ToList();
                Assert.Equal(inertia, shaft[0], 3);
                Assert.Equal(friction, shaft[1], 3);
                Assert.Equal(6, shaft[4], 6);
                Ui.Answer(new[] { "No" });
                main.Close();
            }
        }

        [Fact]
        public void ServoSearchListsTheMotorsWithinTheLimitsAndTheProjectSavesAndOpens()
        {
            Thread.CurrentThread.IsBackground = false;
            Drive.Connect();
            File.Delete(SavedFile);
            using (var main = new MainForm())
            {
                main.Show();
                var form = Open(main, "Motor selection (servo)");
                // Speed 3000 with a 0.02 s ramp; the search settings OilSeal 1, EncoderType 4 and
                // UseVoltage 2 go into the project file.
                WriteProject(new MotorSearch { OilSeal = 1, EncoderType = 4, UseVoltage = 2 }, 3000, 0.02);
                var found = OpenAndSearch(form, ProjectFile);
                // Accelerating in 0.02 s takes more than the peak torque of the 100 W and 200 W
                // motors; the braked one is filtered out.
                Assert.Equal(new[] { "MS5-60-400W", "MS5-80-750W" }, found);

                Ui.Answer(new[] { "Save", SavedFile });
                ClickTool(form, "Save");
                var tabs = Ui.All(form).OfType<TabControl>().First();
                tabs.SelectedIndex = 1;
                // Adding on tab 1 changes the project; the No queued next answers the prompt that
                // New raises.
                ClickTool(form, "Add");
                Ui.Answer(new[] { "No" });
                ClickTool(form, "New");
                var reopened = OpenAndSearch(form, SavedFile);
                var saved = Read(SavedFile);
                var original = Read(ProjectFile);
                // The saved copy must keep the original's part names, motor speeds and oil seal,
                // and searching it must list the same motors.
                Assert.Equal(original.PartInfos.Select(p => p.Component.PartName), saved.PartInfos.Select(p => p.Component.PartName));
                Assert.Equal(original.MotionInfos.Select(m => m.MotorSpeed), saved.MotionInfos.Select(m => m.MotorSpeed));
                Assert.Equal(1, saved.MotorSearchInfo.OilSeal);
                Assert.Equal(found, reopened);
                main.Close();
            }
        }

        [Fact]
        public void StepperSearchKeepsTheMotorsWhoseTorqueCurveCoversTheProfile()
        {
            Thread.CurrentThread.IsBackground = false;
            Drive.Connect();
            using (var main = new MainForm())
            {
                main.Show();
                var form = Open(main, "Motor selection (stepper)");
                WriteProject(new MotorSearch(), 1800, 0.1);
                // At 1800 r/min the two smaller motors' curves give less than the acceleration
                // takes.
                Assert.Equal(new[] { "MP3-86-450" }, OpenAndSearch(form, ProjectFile));
                main.Close();
            }
        }

        [Fact]
        public void SpeedProfileConvertsToPositionSegmentsAndBack()
        {
            Thread.CurrentThread.IsBackground = false;
            Drive.Connect();
            using (var main = new MainForm())
            {
                main.Show();
                var form = Open(main, "Motor selection (servo)");
                WriteProject(new MotorSearch(), 2000, 0.1);
                Ui.Answer(new[] { "Open", ProjectFile });
                ClickTool(form, "Open");
                // The tool strip's only combo box switches the motion input: index 0 is the speed
                // model and 1 the position model.
                var input = Ui.All(form).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripComboBox>()).Single();
                var motion = Ui.All(form).Single(c => c.GetType().Name == "MotionModelControl");
                // MotionModelControl is found by its type name, and its MotionInfos are read
                // through reflection after each switch.
                var infos = (PropertyInfo)motion.GetType().GetProperty("MotionInfos");
                input.SelectedIndex = 1;
                var position = (List<MotionInfo>)infos.GetValue(motion);
                Assert.Equal(2, position.Count);
                // The four speed rows become two position segments. The move lasts 0.1 + 0.8 + 0.1
                // = 1.0 s at 2000, so subtracting 0.2 leaves the 0.8 s at speed; the 0.5 s rest is
                // the second segment.
                Assert.Equal(new[] { 0.1, 0.8, 0.1 }, new[] { position[0].AccelerationTime, position[0].TimeInterval - 0.2, position[0].DecelerationTime });
                Assert.Equal(2000, position[0].MotorSpeed);
                Assert.Equal(0.5, position[1].TimeInterval);
                input.SelectedIndex = 0;
                var speed = (List<MotionInfo>)infos.GetValue(motion);
                // Back in the speed model, the rows must match the file; times are rounded to six
                // places before they are compared.
                Assert.Equal(Read(ProjectFile).MotionInfos.Select(m => (m.TimeInterval, m.MotorSpeed)), speed.Select(m => (Math.Round(m.TimeInterval, 6), m.MotorSpeed)));
                // A speed project opened while the position model is shown keeps its rows, even the
                // stopped row of no time that the position model has no segment for.
                input.SelectedIndex = 1;
                var project = Read(ProjectFile);
                project.MotionInfos.Add(new MotionInfo());
                using (var writer = new StreamWriter(ProjectFile))
                    new XmlSerializer(typeof(Project)).Serialize(writer, project);
                // Replies: No to the prompt that the open raises, then the file name.
                Ui.Answer(new[] { "No" }, new[] { "Open", ProjectFile });
                ClickTool(form, "Open");
                Assert.Equal(0, input.SelectedIndex);
                Assert.Equal(5, ((List<MotionInfo>)infos.GetValue(motion)).Count);
                Ui.Answer(new[] { "No" });
                main.Close();
            }
        }

        [Fact]
        public void UnitsConvertWithTheirOwnFactors()
        {
            // 1000 gf converts to G and G converts back to 1000 gf; 100000 gf·cm² also gives G.
            Assert.Equal(DataInteraction.G, UnitProcess.GetStandardVal(1000, "gf", UnitProcess.UnitType.Force), 9);
            Assert.Equal(1000, UnitProcess.DataConversion(DataInteraction.G, "gf", UnitProcess.UnitType.Force), 9);
            Assert.Equal(DataInteraction.G, UnitProcess.GetStandardVal(100000, "gf·cm^2", UnitProcess.UnitType.Torque), 9);
            // 1 m/s² gives 1000 and 1 cm/s² gives 10, so RefreshVal turns 2 m/s² into 200 cm/s².
            Assert.Equal(1000, UnitProcess.GetStandardVal(1, "m/s^2", UnitProcess.UnitType.Acceleration), 9);
            Assert.Equal(10, UnitProcess.GetStandardVal(1, "cm/s^2", UnitProcess.UnitType.Acceleration), 9);
            var member = new PartMember { Val = 2, Unit = "m/s^2", UnitType = UnitProcess.UnitType.Acceleration };
            UnitProcess.RefreshVal(member, "cm/s^2");
            Assert.Equal(200, member.Val, 9);
        }

        /// <summary>
        /// Opens a project file through the toolbar and searches: the motors listed.
        /// </summary>
        private static List<string> OpenAndSearch(Form form, string file)
        {
            Ui.Answer(new[] { "Open", file });
            ClickTool(form, "Open");
            var tabs = Ui.All(form).OfType<TabControl>().First();
            // Tab 2 holds the search; its read-only grid lists the matches, and the first cell of
            // each row is taken as the motor name.
            tabs.SelectedIndex = 2;
            Ui.All(form).OfType<Button>().Single(b => b.Text == "搜索").PerformClick();
            var grid = Ui.All(tabs.TabPages[2]).OfType<DataGridView>().Single(g => g.ReadOnly);
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
        }

        private static Form Open(MainForm main, string entry)
        {
            Ui.ClickMenu(main, entry);
            // Both menu entries open a MotorSelectionForm as an MDI child, and Single requires
            // exactly one of them.
            return main.MdiChildren.OfType<MotorSelectionForm>().Single();
        }

        private static void ClickTool(Form form, string text)
        {
            Ui.All(form).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripItem>()).First(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// Clicks the chain's add picture, and in the dialog picks the type and the n-th picture.
        /// </summary>
        private static void AddPart(Form form, string type, int n)
        {
            // The dialog is handled from inside the click below, so a WinForms timer polls every
            // 100 ms for it on the UI thread and stops itself when it first finds it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "ComponentSelectionForm" && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                var types = Ui.Find<ComboBox>(dialog, "cbxPartType");
                types.SelectedIndex = types.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(type);
                Click(Ui.Find<Panel>(dialog, "panel1").Controls.OfType<PictureBox>().ElementAt(n));
                Ui.Find<Button>(dialog, "button1").PerformClick();
            };
            timer.Start();
            // The chain is the first flow panel that holds pictures, and its last picture is the
            // one clicked to add a part.
            var chain = Ui.All(form).OfType<FlowLayoutPanel>().First(p => p.Controls.OfType<PictureBox>().Any());
            Click(chain.Controls.OfType<PictureBox>().Last());
        }

        private static void Click(Control control)
        {
            // PictureBox has no PerformClick, so the protected OnClick is invoked through
            // reflection.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A project of a horizontal screw moving a 20 kg load, and a speed profile: up to the
        /// given motor speed in the ramp time, 0.8 s at speed, down in the ramp time, 0.5 s at rest.
        /// </summary>
        private static void WriteProject(MotorSearch search, double speed, double ramp)
        {
            // Parts 0, 3 and 4 come from the shared parts list. The rows run up, hold, down and
            // rest, with load speed a sixth of motor speed. With 3000 and 0.02 they are (0.02,
            // 3000), (0.8, 3000), (0.02, 0) and (0.5, 0), with a load speed of 500.
            var project = new Project
            {
                PartInfos = new[] { 0, 3, 4 }.Select(n => DataInteraction.PartsInfoList[n].DeepClone()).ToList(),
                MotionInfos = new List<MotionInfo>
                {
                    new MotionInfo { TimeInterval = ramp, MotorSpeed = speed, LoadSpeed = speed / 6 },
                    new MotionInfo { TimeInterval = 0.8, MotorSpeed = speed, LoadSpeed = speed / 6 },
                    new MotionInfo { TimeInterval = ramp },
                    new MotionInfo { TimeInterval = 0.5 }
                },
                MotorSearchInfo = search,
                IsSpeedModel = true
            };
            project.InitLevelSet();
            using (var writer = new StreamWriter(ProjectFile))
                new XmlSerializer(typeof(Project)).Serialize(writer, project);
        }

        private static Project Read(string file)
        {
            using (var reader = new StreamReader(file))
                return (Project)new XmlSerializer(typeof(Project)).Deserialize(reader);
        }
    }
}
