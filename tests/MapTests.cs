/*
 * Checks the world map screen. From the dashboard, tapping an event marker fills the event HUD and
 * the events manager's selection. Entering that event then sets the current event and the landmark
 * background. Thumbnail lookups are checked by category, and event catalogue lookups are checked
 * for known and unknown ids.
 */
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

/// <summary>Job 13: the world map, its markers and events.</summary>
public class MapTests : SceneTest
{
    [Fact]
    public void AMarkerFillsTheHudAndEnteringItsEventShowsItsLandmark()
    {
        Load();
        Scene.Find<PlayMenu>("PlayMenu").playbtnCallBack();
        Run();
        Assert.Equal(State.DashBoard, Top);
        Assert.False(Active("EventPanel"));
        Assert.True(Active("PlaceholderPanel"));

        // Tapping Marker1 swaps the placeholder panel for the event panel. It fills the labels and
        // the manager's selected id, landmark and marker colour from Event1's entry.
        Tap("Marker1");
        Assert.True(Active("EventPanel"));
        Assert.False(Active("PlaceholderPanel"));
        Assert.Equal("France", Scene.Find<UILabel>("CountryName").text);
        Assert.Equal("Paris Fashion Week", Scene.Find<UILabel>("EventName").text);
        Assert.Equal("2", Scene.Find<UILabel>("CostLabel").text);
        EventsManager events = Scene.Find<EventsManager>("EventsManager");
        Assert.Equal("Event1", events._selectedEventId);
        Assert.Equal("EiffelTower", events._selectedEventLandmark);
        Assert.Equal("marker_pink", events._selectedEventMarkerColor);

        // Entering moves the selected id into the current one, turns on event mood and opens
        // character selection. The landmark background's texture carries the landmark's name.
        Scene.Find<WorldEventMenu>("WorldEventMenu").EnterEventButtonCallback();
        Run();
        Assert.Equal(State.CharacterSelection, Top);
        Assert.Equal("Event1", events._currentEventId);
        Assert.True(GM.isEventMood);
        Assert.Equal("EiffelTower", Scene.Find<MeshRenderer>("LandmarkBg").sharedMaterial.mainTexture.name);
        Assert.Empty(Host.Errors);
    }

    [Theory]
    [InlineData("Dress", "01_DU_dress_long_coolindigo", true)]
    [InlineData("BOTTOMS", "01_DU_skirt_short_teapink", true)]
    [InlineData("accessory", "09_DU_acc_hat_yellow", true)]
    [InlineData("furniture", "01_DU_dress_long_coolindigo", false)]
    [InlineData("tops", "01_DU_dress_long_coolindigo", false)]
    public void ThumbnailsAreFoundByCategoryOrNotAtAll(string category, string id, bool found)
    {
        Load();

        // The category match ignores case, since "Dress", "BOTTOMS" and "accessory" all find their
        // items. An unknown category ("furniture") or a category that does not hold the id ("tops"
        // with a dress) both give null.
        Texture thumbnail = Scene.Find<MapHudInfo>("MapHudInfo").FetchItemThumbnail(category, id);

        if (found)
            Assert.Equal(id, thumbnail.name);
        else
            Assert.Null(thumbnail);
    }

    [Fact]
    public void EventLookupsAnswerForKnownIdsAndEmptyForUnknown()
    {
        Load();
        EventsManager events = Scene.Find<EventsManager>("EventsManager");

        Assert.Equal("Italy", events.FetchEventCountry("Event2"));
        Assert.Equal("Colosseum", events.FetchEventLandmark("Event2"));
        Assert.Equal(3, events.FetchEventRequiredTickets("Event2"));
        Assert.NotNull(events.FetchEventReward("Event2"));
        // Event9 is not in the catalogue, so the text lookups give an empty string, the ticket
        // count gives -1 and the reward gives null.
        Assert.Equal(string.Empty, events.FetchEventCountry("Event9"));
        Assert.Equal(string.Empty, events.FetchEventLandmark("Event9"));
        Assert.Equal(-1, events.FetchEventRequiredTickets("Event9"));
        Assert.Null(events.FetchEventReward("Event9"));
    }
}
