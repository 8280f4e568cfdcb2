/*
 * These tests check that hotspot handlers choose the next view from the saved progress without
 * starting any cut-scene. They also check that a button sequence entered only in part is forgotten
 * when the player leaves view 4 or view 35.
 */
using System.Linq;
using Xunit;

public class RuleTests : Play
{
    [Theory]
    [InlineData("ichi=3", "c003_ue", 3)]
    [InlineData("ichi=3 pass_b=1 pass_c=1", "c003_sita", 6)]
    [InlineData("ichi=3 pass_b=1 pass_c=1 pass_e=1", "c003_sita", 7)]
    [InlineData("ichi=3 pass_b=1 pass_c=1 pass_e=1 pass_f=1", "c003_sita", 8)]
    [InlineData("ichi=10 item_l=2", "c010_open", 12)]
    [InlineData("ichi=13 item_e=2", "c013_mini_table", 25)]
    [InlineData("ichi=13 item_e=2 item_f=1", "c013_mini_table", 24)]
    [InlineData("ichi=14 pass_a=1 pass_c=1", "c014_top", 16)]
    [InlineData("ichi=14 pass_a=1 pass_c=1 pass_e=1", "c014_top", 17)]
    [InlineData("ichi=36 item_h=1", "c036_panel", 59)]
    [InlineData("ichi=37 kakusi=1", "c037_kakusi", 45)]
    [InlineData("ichi=37 item_n=1", "c037_door", 44)]
    [InlineData("ichi=38", "c038_berry", 60)]
    [InlineData("ichi=39 item_c=2", "c039_top", 41)]
    [InlineData("ichi=39 item_c=2 item_k=2", "c039_top", 42)]
    public void Hotspots_choose_the_view_from_what_is_done(string saved, string handler, int view)
    {
        // Each finished step can change the view. For example, c003_sita goes to view 6 with
        // pass_b and pass_c done, to 7 once pass_e is also done, and to 8 once pass_f is done as
        // well.
        Continue(saved);

        Tap(handler);

        Assert.Equal(view, g_root.ichi);
        Assert.Equal(0, g_root.save_on);
        // No object whose name ends in "Anime" is shown, so each move here happens without a
        // cut-scene.
        Assert.DoesNotContain(Printed(), line => line.StartsWith("show") && line.EndsWith("Anime"));
    }

    [Fact]
    public void A_sequence_begun_before_leaving_view_4_or_35_starts_again()
    {
        Continue("ichi=4");

        // Leaving with MoveDown and coming back resets the sequence, so the final c004_left, which
        // would otherwise complete it, leaves pass_d at 0.
        Tap("c004_right", "c004_left", "c004_right", "c004_right", "c004_right", "MoveDown", "c003_kao", "c004_left");
        Assert.Equal(0, g_root.pass_d);
        Tap("MoveDown", "MoveDown", "MoveRight", "MoveRight", "c026_kinoko", "c034_kinoko");
        Tap("c035_bt_a", "c035_bt_b", "c035_bt_a", "c035_bt_c", "c035_bt_b", "c035_bt_c", "c035_bt_a", "c035_bt_c", "MoveDown", "c026_kinoko", "c034_kinoko", "c035_bt_b");

        Assert.Equal(0, g_root.pass_e);
    }
}
