/*
 * Checks the run-time estimates: the chain total in runTimeLabel and each selection's total in
 * timeText. Each test opens a chain, selects presets and compares the shown times. The expected
 * strings are worked sums of the dwell seconds in the Loaded_Frequencies lines.
 */
using System.Drawing;
using Xunit;

namespace ChainEditor.Tests
{
    public class RunTimeTests
    {
        [Fact]
        public void AnOpenedChainShowsItsEstimateAndItsSettingsChangeIt()
        {
            string chain = Editor.Chain("[Chain]\nrepeatchain=2\n[/Chain]",
                Editor.Preset("Cold", "Loaded_Programs=Cold", "Loaded_Frequencies=727=180,787=180,880=180,",
                    "Loaded_Programs=Flu", "Loaded_Frequencies=802=120,1500=120,"),
                Editor.Preset("Flu", "Loaded_Programs=Flu", "Loaded_Frequencies=802=120,1500,"));
            using (var editor = new Editor(chain))
            {
                // Cold is 3 × 180 + 2 × 120 = 780 s, and Flu is 120 + 180 = 300 s, its bare 1500
                // counting 180. With repeatchain 2: (780 + 300) × 2 = 2160 s = 0:36:00.
                Assert.Equal("Estimated time 0:36:00", editor.Text("runTimeLabel"));
                editor.Select(1);
                Assert.Equal("0:05:00", editor.Text("timeText"));
                // Doubling Flu's dwell makes it 600 s, so the total becomes (780 + 600) × 2 = 2760
                // s = 0:46:00.
                editor.Type("dwellMultiplierText", "validDwellMultiplier", "2");
                Assert.Equal("Estimated time 0:46:00", editor.Text("runTimeLabel"));

                // A repeat chain of 0 makes the estimate endless, shown in red with the
                // infiniteloop flag set.
                editor.Type("repeatChainText", "validRepeatChain", "0");
                Assert.Equal("Estimated time forever", editor.Text("runTimeLabel"));
                Assert.Equal(Color.Red, editor.Get<System.Windows.Forms.Label>("runTimeLabel").ForeColor);
                Assert.True(editor.Get<bool>("infiniteloop"));
            }
        }

        [Fact]
        public void EachRuleOfThePresetTime()
        {
            string chain = Editor.Chain(
                Editor.Preset("run for", "runfor=1.5", "Loaded_Frequencies=100=60,"),
                Editor.Preset("entries", "Loaded_Frequencies=A100=60,200-300=60,400,"),
                Editor.Preset("duplicates", "duplicate_tolerance=1", "Loaded_Frequencies=1000=60,1005=60,",
                    "Loaded_Frequencies=1020=60,1000=60,"),
                Editor.Preset("no tolerance", "Loaded_Frequencies=1000=60,1000=60,"),
                Editor.Preset("spacer", "spacercheck=1", "spacerdwell=10", "Loaded_Frequencies=100=60,200=60,"),
                Editor.Preset("second", "out2_2nd_freq=1", "repeat_program=3", "Loaded_Frequencies=100=60,200=60,"),
                Editor.Preset("repeats", "repeat_frequency=0", "repeatsequence=2", "Loaded_Frequencies=100=60,"),
                Editor.Preset("forever", "repeatsequence=0", "Loaded_Frequencies=100=60,"));
            // runfor=1.5 gives 1:30:00 whatever the entries, and A100, 200-300 and a bare 400
            // count 60 + 60 + 180. With a tolerance, only two of four 60 s entries count, while
            // two identical entries without one both count. The spacer adds 20 s to two 60 s
            // entries, and repeatsequence=0 never ends.
            string[] times = { "1:30:00", "0:05:00", "0:02:00", "0:02:00", "0:02:20", "0:03:00", "0:02:00", "forever" };
            using (var editor = new Editor(chain))
            {
                for (int i = 0; i < times.Length; i++)
                {
                    editor.Select(i);
                    Assert.Equal(times[i], editor.Text("timeText"));
                }
                // A multi-selection sums its presets: 5:00 + 2:00 = 0:07:00.
                editor.Select(1, 2);
                Assert.Equal("0:07:00", editor.Text("timeText"));
                // One endless preset in the selection turns timeText red and makes the whole chain
                // endless.
                editor.Select(0, 7);
                Assert.Equal(Color.Red, editor.Get<System.Windows.Forms.Label>("timeText").ForeColor);
                Assert.Equal("Estimated time forever", editor.Text("runTimeLabel"));
            }
        }
    }
}
