/*
 * Checks the values MainViewModel derives from a typed password: length, distinct characters,
 * charset size, bits per character, entropy, the list lookup, and the verdict and colour. Each
 * test attaches a listener through Bound, assigns Password, then reads the results.
 */
using Xunit;

namespace PasStrength.Tests
{
    public class MainViewModelTests
    {
        // The view model recalculates only while something listens, as the window's bindings do.
        private static MainViewModel Bound()
        {
            var vm = new MainViewModel();
            vm.PropertyChanged += (sender, args) => { };
            return vm;
        }

        [Fact]
        public void RatesTypedPasswords()
        {
            var vm = Bound();

            // Nine characters but eight distinct, since r repeats; lower, upper and digits give 26
            // + 26 + 10 = 62, and log2(62) ≈ 5.954.
            vm.Password = "Tr0ub4dor";
            Assert.Equal(9, vm.Length);
            Assert.Equal(8, vm.ActualCharsUsed);
            Assert.Equal(62, vm.CharsetSize);
            Assert.Equal(5.954, vm.EntropyPerChar);
            // Expected entropies equal Length × EntropyPerChar rounded up: 9 × 5.954 ≈ 53.6 gives
            // 54, and 4 × 6.555 ≈ 26.2 gives 27.
            Assert.Equal(54, vm.Entropy);
            Assert.False(vm.IsInDictionary);
            Assert.Equal("Reasonable", vm.StrenthExplanation);
            Assert.Equal("Orange", vm.Color);

            vm.Password = "aB3$";
            Assert.Equal(4, vm.Length);
            Assert.Equal(4, vm.ActualCharsUsed);
            Assert.Equal(94, vm.CharsetSize);
            Assert.Equal(6.555, vm.EntropyPerChar);
            Assert.Equal(27, vm.Entropy);
            Assert.Equal("Very Weak", vm.StrenthExplanation);
            Assert.Equal("Red", vm.Color);
        }

        [Fact]
        public void ListedPasswordIsVeryUnsafeInAnyCase()
        {
            var vm = Bound();

            // Entropy 8 × log2(26) ≈ 37.6 gives 38, yet the all-caps form still counts as listed.
            vm.Password = "PASSWORD";

            Assert.Equal(38, vm.Entropy);
            Assert.True(vm.IsInDictionary);
            Assert.Equal("Very Unsafe (presents in a list of most used passwords)", vm.StrenthExplanation);
            Assert.Equal("Red", vm.Color);
        }

        [Fact]
        public void EmptyPasswordResetsEveryValue()
        {
            var vm = Bound();
            // Sets a non-empty password first, so the reset replaces values that were not zero.
            vm.Password = "password";

            vm.Password = "";

            Assert.Equal(0, vm.Length);
            Assert.Equal(0, vm.ActualCharsUsed);
            Assert.Equal(0, vm.CharsetSize);
            Assert.Equal(0, vm.EntropyPerChar);
            Assert.Equal(0, vm.Entropy);
            Assert.False(vm.IsInDictionary);
        }

        [Fact]
        public void CharsAboveTildeAddTheirSpanButAtLeast25()
        {
            var vm = Bound();

            // é to ü spans 20 code points inclusive, which is raised to 25.
            vm.Password = "x\u00e9\u00fc";
            Assert.Equal(26 + 25, vm.CharsetSize);

            // À to ÿ spans 64 code points inclusive, above the minimum of 25.
            vm.Password = "x\u00c0\u00ff";
            Assert.Equal(26 + 64, vm.CharsetSize);
        }
    }
}
