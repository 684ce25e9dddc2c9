/*
 * Checks TrafficLightsCN, run at 64 Update frames a second through SceneTest.Frames. MakeLight
 * builds the light with three lamp children, each with a Renderer, sets its direction, active and
 * out-of-order fields and a direction_time of 2, then sends Awake and Start. Lamps reads which
 * renderers are on and Flags reads isRed, isYellow and isGreen, each as a three-letter string such
 * as "R--". The cycle only runs after OnStart unless a Demo-UI object exists.
 */
using UnityEngine;
using Xunit;

public class TrafficLightTests : SceneTest
{
    TrafficLightsCN MakeLight(TrafficLightsCN.Crossway_Direction direction = TrafficLightsCN.Crossway_Direction.DIRECTION1, bool active = true, bool outOfOrder = false)
    {
        GameObject light = Make("TrafficLight");
        foreach (string lamp in new[] { "light_red", "light_yellow", "light_green" })
            Make(lamp, light.transform).AddComponent<Renderer>();
        TrafficLightsCN script = light.AddComponent<TrafficLightsCN>();
        script.crossway_direction = direction;
        script.traffic_light_active = active;
        script.traffic_light_out_of_order_mode = outOfOrder;
        script.direction_time = 2;
        light.SendMessage("Awake");
        light.SendMessage("Start");
        return script;
    }

    static string Lamps(TrafficLightsCN light)
    {
        return (light.transform.FindChild("light_red").GetComponent<Renderer>().enabled ? "R" : "-")
            + (light.transform.FindChild("light_yellow").GetComponent<Renderer>().enabled ? "Y" : "-")
            + (light.transform.FindChild("light_green").GetComponent<Renderer>().enabled ? "G" : "-");
    }

    static string Flags(TrafficLightsCN light)
    {
        return (light.isRed ? "R" : "-") + (light.isYellow ? "Y" : "-") + (light.isGreen ? "G" : "-");
    }

    /// <summary>
    /// With direction_time 2 the phases last 2, 1, 1, 1, 2, 1, 1, 1 seconds; each is read in its
    /// middle, then the cycle starts again.
    /// </summary>
    [Theory]
    [InlineData(TrafficLightsCN.Crossway_Direction.DIRECTION1, "R-- R-- R-- RY- --G -Y- R-- R-- R--")]
    [InlineData(TrafficLightsCN.Crossway_Direction.DIRECTION2, "--G -Y- R-- R-- R-- R-- R-- RY- --G")]
    public void NormalCycleShowsEachPhaseForItsTime(TrafficLightsCN.Crossway_Direction direction, string phases)
    {
        // DIRECTION2's row is DIRECTION1's moved by 5 seconds, half the cycle, so one shows green
        // while the other shows red.
        TrafficLightsCN light = MakeLight(direction);
        light.OnStart();
        // Phase edges fall at 0, 2, 3, 4, 5, 7, 8, 9 and 10; the last middle, 11.0, lies in the
        // first phase of the second 10-second cycle.
        float[] middles = { 1.0f, 2.5f, 3.5f, 4.5f, 6.0f, 7.5f, 8.5f, 9.5f, 11.0f };
        float time = 0.0f;
        string seen = "";
        foreach (float middle in middles)
        {
            // Only the seconds since the last reading are run; each gap is a multiple of 0.5, that
            // is 32 frames.
            Frames(middle - time, light.gameObject);
            time = middle;
            // Each reading also needs the isRed, isYellow and isGreen flags to match the lit
            // lamps.
            Assert.Equal(Lamps(light), Flags(light));
            seen += (seen == "" ? "" : " ") + Lamps(light);
        }
        Assert.Equal(phases, seen);
    }

    [Fact]
    public void OutOfOrderFlashesYellowEveryTwoThirdsOfASecond()
    {
        TrafficLightsCN light = MakeLight(outOfOrder: true);
        light.OnStart();
        // Frames rounds up to whole frames, so 1/3 s runs 22 frames of 1/64 s; readings near 1/3,
        // 1 and 5/3 s fall between flips at 2/3 and 4/3 s, giving dark, yellow, dark.
        Frames(1.0f / 3, light.gameObject);
        Assert.Equal("---", Lamps(light));
        Frames(2.0f / 3, light.gameObject);
        Assert.Equal("-Y-", Lamps(light));
        Frames(2.0f / 3, light.gameObject);
        Assert.Equal("---", Lamps(light));
        Assert.Equal("---", Flags(light));
    }

    [Fact]
    public void InactiveLightStaysDarkEvenWhenOutOfOrder()
    {
        // No lamp lights while inactive, whether out of order or not, checked once a second for 12
        // seconds.
        TrafficLightsCN light = MakeLight(active: false, outOfOrder: true);
        light.OnStart();
        for (int second = 0; second < 12; second++)
        {
            Frames(1.0f, light.gameObject);
            Assert.Equal("---", Lamps(light));
        }
    }

    [Fact]
    public void CycleStartsByItselfOnlyWhereDemoUIExists()
    {
        TrafficLightsCN waiting = MakeLight(TrafficLightsCN.Crossway_Direction.DIRECTION2);
        // Without a Demo-UI object the cycle waits for OnStart: after 3 s the lamps still show red
        // and no flag is set.
        Frames(3.0f, waiting.gameObject);
        Assert.Equal("R--", Lamps(waiting));
        Assert.Equal("---", Flags(waiting));
        waiting.OnStart();
        Frames(1.0f, waiting.gameObject);
        // Once OnStart is called, DIRECTION2 opens with green.
        Assert.Equal("--G", Lamps(waiting));

        // This Demo-UI lives until the test ends; with it present, Start alone sets the cycle
        // going, which is why the waiting light was made before it.
        Make("Demo-UI");
        TrafficLightsCN demo = MakeLight(TrafficLightsCN.Crossway_Direction.DIRECTION2);
        Frames(1.0f, demo.gameObject);
        Assert.Equal("--G", Lamps(demo));
    }

    [Fact]
    public void ResetStopsTheLightAndRewindsToTheNormalCycle()
    {
        TrafficLightsCN light = MakeLight(outOfOrder: true);
        light.OnStart();
        Frames(1.0f, light.gameObject);
        // Reset comes after 1 s of flashing, with yellow lit; the next 3 s of frames change
        // nothing until OnStart.
        light.Reset();
        Frames(3.0f, light.gameObject);
        Assert.Equal("-Y-", Lamps(light));
        // OnStart now runs the normal DIRECTION1 cycle from its start: red at 1 s, then red with
        // yellow at 4.5 s, as in the theory's first row.
        light.OnStart();
        Frames(1.0f, light.gameObject);
        Assert.Equal("R--", Lamps(light));
        Frames(3.5f, light.gameObject);
        Assert.Equal("RY-", Lamps(light));
    }
}
