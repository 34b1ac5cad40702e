/*
 * Drives the questionnaire app through a Device. The tests cover the tabs, part A's 13 yes/no
 * questions, parts B and C, composing the results mail, the information tab's intents and the
 * tracker lines in the log. Answers live in static Constants fields that outlast a single test, so
 * tests that depend on answers start the test with Ok, which clears them. Tests call
 * DeviceLog.TakeNew to drop earlier lines before reading the ones an action produced.
 */
using System.Linq;
using ManieCheck;
using StandIn;
using Xunit;

namespace Tests.ManieCheckApp
{
    public class ManieCheckTests
    {
        static Device Start()
        {
            // clearData starts the app without stored data. The helper waits for the splash to
            // give way to the tab activity and drops the startup log lines.
            var device = Device.Start(typeof(ActivityTab).Assembly, clearData: true);
            Assert.True(device.WaitFor(() => device.Top is ActivityTab));
            DeviceLog.TakeNew();
            return device;
        }

        static void StartTest(Device device)
        {
            // Tab 1 is the self-test tab. Confirming the dialog with Ok enters part A.
            device.Tab(1);
            device.Tap("btnStart");
            device.Dialog("Ok");
        }

        static void AnswerA(Device device, int yes)
        {
            // Always answers all 13 questions: the first yes of them JA and the rest NEE. For
            // example, yes = 6 gives six JA and seven NEE.
            for (int i = 0; i < 13; i++)
                device.Tap(i < yes ? "btnJa" : "btnNee");
        }

        [Fact]
        public void StartShowsTheSplashThenThreeTabsWithTheFirstSelected()
        {
            var device = Device.Start(typeof(ActivityTab).Assembly, clearData: true);
            // The splash is on top straight away, before any waiting.
            Assert.IsType<ActivitySplash>(device.Top);
            Assert.True(device.WaitFor(() => device.Top is ActivityTab));
            string screen = device.Screen();
            // The asterisk marks the selected tab.
            Assert.Contains("tabs: *Manisch-depressief | Zelftest | Informatie", screen);
            Assert.Contains("txtTop \"Manisch-depressief\"", screen);
            // Only one activity remains on the stack, so the splash does not stay below the tabs.
            Assert.Single(device.Stack);
        }

        [Fact]
        public void FirstTabShowsTheInformationPage()
        {
            Assert.Contains("Wat is een manisch-depressieve stoornis?", Start().Screen());
        }

        [Fact]
        public void SelfTestWalksThroughItsQuestionsAndLeavesNoTrace()
        {
            var device = Start();
            device.Tab(1);
            // A button can be tapped by its quoted text. Weigeren dismisses the dialog without
            // entering the test and leaves no dialog on screen.
            device.Tap("\"Start\"");
            device.Dialog("Weigeren");
            Assert.IsType<ActivityTab>(device.Top);
            Assert.DoesNotContain("dialog", device.Screen());

            device.Tap("btnStart");
            device.Dialog("Ok");
            string screen = device.Screen();
            Assert.Contains("A - Vraag 1/13", screen);
            Assert.Contains(Constants.VRAGEN[0], screen);
            // Six JA answers end part A on the end screen. The next test shows that seven lead on
            // to part B instead.
            AnswerA(device, 6);
            Assert.IsType<ActivityScreener_Eind>(device.Top);
            // ANTWOORDEN keeps each A answer in question order.
            Assert.Equal(new[] { true, true, true, true, true, true, false }, Constants.ANTWOORDEN.Take(7));
            // Two entries means the tab activity plus the end screen, so the question screens do
            // not pile up on the stack.
            Assert.Equal(2, device.Stack.Count);

            // Going back from the end screen replaces it with the start screen, and the stack
            // stays at two.
            device.Tap("btnTerug");
            Assert.IsType<ActivityScreenerStart>(device.Top);
            Assert.Equal(2, device.Stack.Count);
        }

        [Fact]
        public void ConsiderableProblemsLeadToTheMailOfTheAnswers()
        {
            var device = Start();
            StartTest(device);
            // Seven JA answers lead to part B. JA there leads to part C, and choosing considerable
            // problems there leads to the mail screen.
            AnswerA(device, 7);
            Assert.IsType<ActivityScreenerB>(device.Top);
            device.Tap("btnJa");
            Assert.IsType<ActivityScreenerC>(device.Top);
            device.Tap("\"Aanzienlijke problemen\"");
            Assert.IsType<ActivityScreenerMailen>(device.Top);
            device.Tap("btnMailen");
            device.Dialog("Ok");
            // The chooser line records the send intent with its type and subject. Each question
            // appears as "n. question", followed by an indented line with its answer.
            string mail = DeviceLog.All.Last(l => l.StartsWith("chooser"));
            Assert.StartsWith("chooser \"Stuur een e-mail\": android.intent.action.SEND type=message/rfc822 android.intent.extra.SUBJECT=Resultaat Stemmingsstoornis Vragenlijst", mail);
            Assert.Contains("1. " + Constants.VRAGEN[0] + "\n   Antwoord: JA", mail);
            Assert.Contains("13. " + Constants.VRAGEN[12] + "\n   Antwoord: NEE", mail);
            Assert.Contains("Deel B - Zijn verschillende van deze dingen tijdens dezelfde periode gebeurd?\n   Antwoord: JA", mail);
            Assert.Contains("AANZIENLIJKE PROBLEMEN", mail);
            Assert.Contains("met uw (huis)arts of psycholoog te bespreken", mail);
            // Mailing a second time logs the identical chooser line, so the mail text depends only
            // on the stored answers.
            device.Tap("btnMailen");
            device.Dialog("Ok");
            Assert.Equal(2, DeviceLog.All.Count(l => l == mail));
        }

        [Fact]
        public void InformationTabOffersMailRatingSitesSharingAndTheDisclaimer()
        {
            var device = Start();
            // Tab 2 is the information tab, and it shows the version in its text.
            device.Tab(2);
            Assert.Contains("txtInfo \"Meer informatie over ManieCheck (1.0)\"", device.Screen());
            // Each of the five taps logs exactly one line, in tap order: a mail chooser, three
            // VIEW intents, then a share chooser.
            device.Tap("txtKlacht");
            device.Tap("txtWaardeer");
            device.Tap("\"Zorggroep Noordhaven\"");
            device.Tap("tbrFreed");
            device.Tap("tbrDelen");
            // Keeps only chooser and intent lines, dropping the tracker lines that the same taps
            // produce.
            var log = DeviceLog.TakeNew().Where(l => l.StartsWith("chooser") || l.StartsWith("intent")).ToList();
            Assert.Equal(new[]
            {
                "chooser \"Stuur een e-mail\": android.intent.action.SEND type=text/plain android.intent.extra.EMAIL=pr@noordhaven.example android.intent.extra.SUBJECT=Opmerkingen/suggestie ManieCheck (Android)",
                "intent: android.intent.action.VIEW data=market://details?id=example.appbouwer.maniecheck",
                "intent: android.intent.action.VIEW data=http://www.noordhaven.example",
                "intent: android.intent.action.VIEW data=http://www.appbouwer.example",
                "chooser \"Delen met je vrienden\": android.intent.action.SEND type=text/plain android.intent.extra.TEXT=Herken een bipolaire stoornis met de gratis app ManieCheck van Zorggroep Noordhaven. Lees meer op http://www.noordhaven.example/manischdepressief android.intent.extra.SUBJECT=Dit moet je even bekijken!",
            }, log);
            device.Tap("txtDisclaimer");
            Assert.IsType<ActivityDisclaimer>(device.Top);
            string screen = device.Screen();
            Assert.Contains("txtTop \"Disclaimer MedDossier\"", screen);
            Assert.Contains("Daarom kunnen er geen rechten aan worden ontleend.", screen);
        }

        [Fact]
        public void ScreensAndButtonPressesReachTheTracker()
        {
            var device = Start();
            StartTest(device);
            // Confirms the start screen with Ok, then answers NEE to question 1.
            device.Tap("btnNee");
            var log = DeviceLog.TakeNew();
            Assert.Contains("activityStart(ActivityScreenerStart)", log);
            // Button presses reach the tracker as a ui_action event labelled with the screen and
            // the button.
            Assert.Contains("trackEvent(ui_action, button_press, Screener Start - OK, null)", log);
            Assert.Contains("activityStop(ActivityTab)", log);
            Assert.Contains("trackEvent(ui_action, button_press, Screener A 1 - NEE, null)", log);
            // Answering question 1 stops the part A screen and starts it again for question 2, so
            // its start appears twice.
            Assert.Equal(2, log.Count(l => l == "activityStart(ActivityScreenerA)"));
            Assert.Contains("activityStop(ActivityScreenerA)", log);
        }

        [Fact]
        public void BackToTheTabsStartsOnlyTheCurrentTabAgain()
        {
            var device = Start();
            device.Tab(1);
            device.Tab(2);
            device.Tap("txtDisclaimer");
            DeviceLog.TakeNew();
            device.Back();
            var starts = DeviceLog.TakeNew().Where(l => l.StartsWith("activityStart")).ToList();
            // Returning from the disclaimer starts only the tab activity and the tab currently
            // shown, not the tabs visited earlier.
            Assert.Equal(new[] { "activityStart(ActivityTab)", "activityStart(ActivityInformatie)" }, starts);
        }

        [Fact]
        public void OkOnTheStartScreenClearsEarlierAnswers()
        {
            var device = Start();
            StartTest(device);
            // With all 13 JA and JA in part B, Back from part C goes straight to the tabs, and the
            // B answer of 1 survives.
            AnswerA(device, 13);
            device.Tap("btnJa");
            device.Back();
            Assert.IsType<ActivityTab>(device.Top);
            Assert.Equal(1, Constants.ANTWOORD_B);
            device.Tap("btnStart");
            device.Dialog("Ok");
            // Ok on the start screen resets every A answer to false and the B answer to -1.
            Assert.All(Constants.ANTWOORDEN, a => Assert.False(a));
            Assert.Equal(-1, Constants.ANTWOORD_B);
        }

        [Fact]
        public void MailTextFollowsTheBAndCAnswers()
        {
            var device = Start();
            // After a reset, neither B nor C has an answer, so both print "-" and the mail gives
            // the "niet waarschijnlijk" conclusion.
            Utils.resetAntwoorden();
            string mail = Utils.getMail(device.Top);
            Assert.Contains("gebeurd?\n   Antwoord: -", mail);
            Assert.Contains("bezorgd?\n   Antwoord: -", mail);
            Assert.Contains("niet waarschijnlijk", mail);

            string[] c = { "GEEN PROBLEMEN", "ENIGE PROBLEMEN", "AANZIENLIJKE PROBLEMEN", "ERNSTIGE PROBLEMEN" };
            for (int i = 0; i < 4; i++)
            {
                // B is 0 or 1 and prints NEE or JA. C indexes the four labels, and with all A
                // answers NEE, any C of 2 or more switches the conclusion. For example, i = 2
                // gives B NEE, C AANZIENLIJKE PROBLEMEN and "het denkbaar". getMail leaves C
                // unchanged.
                Constants.ANTWOORD_B = i % 2;
                Constants.ANTWOORD_C = i;
                mail = Utils.getMail(device.Top);
                Assert.Contains("gebeurd?\n   Antwoord: " + (i % 2 == 0 ? "NEE" : "JA"), mail);
                Assert.Contains("bezorgd?\n   Antwoord: " + c[i], mail);
                Assert.Contains(i >= 2 ? "het denkbaar dat u last heeft" : "niet waarschijnlijk", mail);
                Assert.Equal(i, Constants.ANTWOORD_C);
            }
        }
    }
}
