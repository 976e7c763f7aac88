/*
 * Tests the card reader code against folder-based virtual readers. Each test gets its own temp
 * service folder holding Reader0 and Reader1, and a file named card inside Reader0 plays the part
 * of a card placed on that reader. The manager watches Reader0 and pushes each status change into
 * a blocking queue, and NextEvent waits up to three seconds for the next change. Dispose stops
 * monitoring and removes the folder.
 */
using PCSC;
using PCSC.Monitoring;
using System.Collections.Concurrent;

namespace SolmeLor.Tests
{
    public class CardReaderTests : IDisposable
    {
        /// <summary>
        /// The GUID in the folder name keeps each test's readers apart from other tests and from
        /// App's reader folder.
        /// </summary>
        private readonly string service = Path.Combine(Path.GetTempPath(), $"readers-{Guid.NewGuid():N}");
        private readonly string cardFile;
        private readonly BlockingCollection<(SCRState last, SCRState now)> events = new();
        private readonly CardReaderManager manager;

        public CardReaderTests()
        {
            Program.logger ??= new Logger(Path.GetTempPath(), 1024000);
            Directory.CreateDirectory(Path.Combine(service, "Reader0"));
            Directory.CreateDirectory(Path.Combine(service, "Reader1"));
            cardFile = Path.Combine(service, "Reader0", "card");
            Environment.SetEnvironmentVariable("PCSC_VIRTUAL_READERS", service);
            // The handler may run off the test thread, so BlockingCollection is used to hand each
            // state pair over to NextEvent.
            manager = new CardReaderManager(ContextFactory.Instance.Establish(SCardScope.System), "Reader0",
                (sender, e) => events.Add((e.LastState, e.NewState)));
        }

        private (SCRState, SCRState) NextEvent()
        {
            Assert.True(events.TryTake(out var e, TimeSpan.FromSeconds(3)), "no status change within 3 s");
            return e;
        }

        [Fact]
        public void ACardPutDownIsReadAndTakingItAwayIsSeen()
        {
            manager.StartMonitor();
            // The file's 16 hex digits come back as eight dash-separated byte pairs, with an empty
            // error text.
            File.WriteAllText(cardFile, "012E4C5D6E7F8091");
            Assert.Equal((SCRState.Empty, SCRState.Present), NextEvent());
            Assert.Equal(("01-2E-4C-5D-6E-7F-80-91", ""), manager.ReadCardId());

            File.Delete(cardFile);
            Assert.Equal((SCRState.Present, SCRState.Empty), NextEvent());
            // StopMonitor is called a second time here, and Dispose calls it a third time; the
            // test fails if a repeated call throws.
            manager.StopMonitor();
            manager.StopMonitor();
        }

        [Fact]
        public void ReadingWithNoCardGivesTheErrorText()
        {
            // With no card file present, ReadCardId returns an empty id and puts the error text in
            // the second element instead of throwing.
            var (id, error) = manager.ReadCardId();
            Assert.Equal("", id);
            Assert.StartsWith("スマートカードエラー:", error);
        }

        [Fact]
        public void TheReaderFoldersAreTheReaders()
        {
            Assert.Equal(new[] { "Reader0", "Reader1" }, CardReaderDevices.GetReaders());
            // Once the service folder is deleted, GetReaders returns an empty list instead of
            // throwing.
            Directory.Delete(service, true);
            Assert.Empty(CardReaderDevices.GetReaders());
        }

        public void Dispose()
        {
            manager.StopMonitor();
            if (Directory.Exists(service)) Directory.Delete(service, true);
        }
    }
}
