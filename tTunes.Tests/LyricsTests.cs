using System;
using System.IO;
using System.Linq;
using tLyrics;
using Xunit;

namespace tTunes.Tests
{
    public class LyricsTests
    {
        const string Spring = "봄날이 오면\n꽃길을 걸어요\nSpring has come again\n우리 함께 노래해요";
        const string Sea = "바다가 부르는 소리\n모래 위에 남긴 발자국\nThe waves will take me home";
        const string Morning = "Morning light upon my face\n아침 햇살이 비쳐요\nA brand new day begins";

        [Fact]
        public void GomAudioComesFirstAndAsksByFileKeyOnlyWhenItsTagSearchFindsNoLyrics()
        {
            // The file-key reply comes back one line at a time, each ended by "\n".
            Assert.Equal(new[] { Morning + "\n", Morning }, new Lyrics(Ui.Sample("02.mp3"), "Track 02", "Unknown Artist", "").getLyrics(false));
            Assert.Equal(new[] { Sea, Sea }, new Lyrics(Ui.Sample("03.mp3"), "바다", "파도소리", "").getLyrics(false));
        }

        [Fact]
        public void AlSongAsksByNameOnlyWhenTheChecksumFindsNothing()
        {
            Assert.Equal(new[] { Spring, Sea }, new Lyrics(Ui.Sample("03.mp3"), "봄날", "가나다 밴드", "").getLyrics(false));
            Assert.Equal(new[] { Spring, Spring }, new Lyrics(Ui.Sample("01.mp3"), "봄날", "가나다 밴드", "").getLyrics(false));
        }

        [Fact]
        public void LyricsByTitleArtistAndAlbumAloneAskByName()
        {
            Lyrics lyrics = new Lyrics("봄날", "가나다 밴드", "첫 번째 이야기");
            Assert.Equal(new[] { Spring, Spring }, lyrics.getLyrics(false));
            Assert.Equal(300, lyrics.getCoverArt(false).Single().Width);

            // An ampersand in a name reaches both services as part of it; a listed cover that is gone
            // is left out.
            lyrics = new Lyrics("Sunday", "Cats & Dogs", "");
            Assert.Equal(new[] { "Sunday morning, nothing to do", "Sunday morning, nothing to do" }, lyrics.getLyrics(false));
            Assert.Empty(lyrics.getCoverArt(false));

            // A tag search reply that is no XML gives no covers.
            object gomAudio = Activator.CreateInstance(typeof(Lyrics).Assembly.GetType("tLyrics.GomAudio"), "봄날", "가나다 밴드", "");
            Assert.Null(Ui.Call(gomAudio, "readCoverData", "Service unavailable"));
        }

        [Fact]
        public void HeaderSizeDecidesWhichBytesAreHashed()
        {
            Utils utils = new Utils();
            byte[] audio = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            // An ID3v2 tag whose synchsafe size, 1000, spans two of its size bytes.
            byte[] tag = new byte[] { (byte)'I', (byte)'D', (byte)'3', 3, 0, 0, 0, 0, 7, 104 }.Concat(new byte[1000]).ToArray();
            string tagged = Path.GetTempFileName();
            File.WriteAllBytes(tagged, tag.Concat(audio).ToArray());
            string untagged = Path.GetTempFileName();
            File.WriteAllBytes(untagged, audio);

            mp3info mp3 = new mp3info(tagged);
            mp3.execute();
            Assert.Equal(1010UL, mp3.headerSize);
            Assert.Equal(utils.MD5(audio.Take(4000).ToArray()), utils.MD5Checksum(tagged, (int)mp3.headerSize + 1, 4000));

            mp3 = new mp3info(untagged);
            mp3.execute();
            Assert.Equal(0UL, mp3.headerSize);
            // The file is no longer held open.
            File.WriteAllBytes(untagged, audio);
            Assert.Equal(utils.MD5(audio), utils.MD5Checksum(untagged, (int)mp3.headerSize + 1, 102400));
        }
    }
}
