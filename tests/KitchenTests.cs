/*
 * Exercises the kitchen's usable objects and tool visuals. Storage bins, the trash and the order
 * table are driven with use commands on the built game scene. The storage canvas and instrument
 * visualizations are tested on loose objects built with the Scenes helpers, and each test starts
 * from the constructor's FreeMode setup.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;
using static Scenes;

public class KitchenTests
{
    public KitchenTests() => FreeMode();

    [Fact]
    public void StorageBinGivesItsItemAndTakesOnlyItBack()
    {
        // The bin hands out a clone of its item. While the hands are full, another bin refuses,
        // because PlayerController.Use calls Use only when CanUse agrees. The same bin then takes
        // its item back.
        Run("use StorageOf_bun");
        Assert.Equal("Bun(Clone)", Held());
        Run("use StorageOf_tomato");
        Assert.Equal("Bun(Clone)", Held());
        Run("use StorageOf_bun");
        Assert.Null(Held());
    }

    [Fact]
    public void TrashThrowsTheHeldItemAway()
    {
        // With empty hands the trash produces no output, and so no sound.
        Assert.Equal("", Output(() => Run("use Trash")));
        Run("use StorageOf_cutlet");
        Assert.Contains("Sound: trash 1", Output(() => Run("use Trash")));
        Assert.Null(Held());
    }

    [Fact]
    public void OrderTableCompletesOpenOrdersAndEmptiesHands()
    {
        // The order table is expected to have registered itself with GameManager by the time the
        // scene starts.
        Assert.Contains(Find("OrderTable").GetComponent<OrderTable>(), GameManager.Instance.orderTables);

        Run("use StorageOf_cola");
        // Cola matches an open order: that order is removed and the hands are emptied. No frame
        // has run since, so OrderManager has not yet refilled the order, leaving one button.
        Assert.DoesNotContain("wrongorder", Output(() => Run("use OrderTable")));
        Assert.Null(Held());
        Assert.Equal("burger", Sprite("OrderButton(Clone)#1/Icon"));
        Assert.Equal(1, Find("Orders").transform.childCount);

        Run("use StorageOf_bun");
        // A bun matches no order: the wrongorder sound plays and the hands are still emptied, but
        // no order is removed.
        Assert.Contains("Sound: wrongorder 1", Output(() => Run("use OrderTable")));
        Assert.Null(Held());
        Assert.Equal(1, Find("Orders").transform.childCount);
    }

    [Fact]
    public void StorageCanvasShowsTheBinIcon()
    {
        // The canvas is built apart from the scene and handed to the tomato bin, which is expected
        // to show its icon and hide both item slots.
        GameObject go = Obj("Canvas", null);
        Image[] slots = { Img("Slot1", go), Img("Slot2", go) };
        Find("StorageOf_tomato").GetComponent<Storage>().SetCanvas(Add<IngridientCanvas>(go, "icon", Img("Icon", go), "slots", slots));
        Assert.Equal("tomato", Sprite("Canvas/Icon"));
        Assert.True(Active("Canvas/Icon"));
        Assert.All(slots, s => Assert.False(s.gameObject.activeSelf));
    }

    [Fact]
    public void StoveAndWashPlayTheirParticles()
    {
        CheckParticles<StoveVisualization>();
        CheckParticles<WashVisualization>();
    }

    /// <summary>
    /// Works for any visualization with workParticle and burnParticle fields. The call sequence
    /// checks that each start or end call affects only its own particle system.
    /// </summary>
    static void CheckParticles<T>() where T : InstrumentVisualization, new()
    {
        GameObject go = Obj(typeof(T).Name, null);
        ParticleSystem work = Add<ParticleSystem>(go), burn = Add<ParticleSystem>(Obj("Smoke", go));
        InstrumentVisualization tool = Add<T>(go, "workParticle", work, "burnParticle", burn);
        tool.StartWork();
        Assert.True(work.isPlaying && !burn.isPlaying);
        tool.StartBurn();
        tool.EndWork();
        Assert.True(!work.isPlaying && burn.isPlaying);
        tool.EndBurn();
        Assert.False(burn.isPlaying);
    }

    [Fact]
    public void ServingTableShowsTheListedItemsInItsSlots()
    {
        GameObject go = Obj("ServingTable", null);
        var slots = Enumerable.Range(0, 3).Select(i => new ServingTableVisualization.IngridientsOnTable { slotTransform = Obj("Slot" + i, go).transform }).ToArray();
        InstrumentVisualization table = Add<ServingTableVisualization>(go, "ingridients", slots);
        string[] Shown() => slots.Select(s => string.Join(",", s.slotTransform.Cast<Transform>().Select(t => t.gameObject.name))).ToArray();

        // Clones of the listed items go into the slots in order, and slots past the list are
        // emptied. For example, the second call leaves only Cola in the first slot.
        table.SyncSlots(new List<string> { "bun", "tomato" });
        Assert.Equal(new[] { "Bun(Clone)", "Tomato(Clone)", "" }, Shown());
        table.SyncSlots(new List<string> { "cola" });
        Assert.Equal(new[] { "Cola(Clone)", "", "" }, Shown());
    }
}
