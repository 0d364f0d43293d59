/*
 * Holds the password being checked and derives its strength figures for data binding. Setting
 * Password stores the text and, when a listener is attached, runs CalculateInfo before raising
 * PropertyChanged with an empty name, so bound getters such as Entropy, StrenthExplanation and
 * Color read freshly computed values. CalculateInfo sizes the charset implied by the character
 * classes present, turns it into bits per character and total bits, and checks the text against a
 * lowercase set of weak passwords loaded once from a resource in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace PasStrength
{
    public class MainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Entries are stored lowercased so lookup ignores case, and duplicate lines in the
        /// resource collapse into one entry.
        /// </summary>
        private readonly HashSet<string> _weakPasswords = new HashSet<string>();
        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;

                // No name is passed, so the empty default tells bindings that every property may
                // have changed, which refreshes the computed properties that raise no event of
                // their own.
                NotifyPropertyChanged();
            }
        }

        public MainViewModel()
        {
            // Splitting on '\n' and then trimming a trailing '\r' accepts both LF and CRLF line
            // endings; empty entries are dropped before trimming.
            foreach (var s in PasStrength.Properties.Resources.WeakPasswords.Split(new []{'\n'}, StringSplitOptions.RemoveEmptyEntries))
            {
                _weakPasswords.Add(s.TrimEnd('\r', '\n', ' ').ToLower());
            }
        }

        public int Length => String.IsNullOrEmpty(_password)?0:_password.Length;

        public int Entropy { get; private set; }
        public double EntropyPerChar { get; private set; }
        public int CharsetSize { get; private set; }
        public bool IsInDictionary { get; private set; }

        public int ActualCharsUsed { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName = "")
        {
            // Statistics are recomputed only while someone is subscribed, and before the event
            // fires so handlers see current values; with no subscriber the computed properties
            // keep their previous values.
            if (null != PropertyChanged)
            {
                CalculateInfo();
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called only after CalculateInfo has ruled out a null or empty password; lowercasing
        /// matches the lowercased set.
        /// </summary>
        private bool FindInDictionary()
        {
            return _weakPasswords.Contains(_password.ToLower());
        }
        
        private static string SpecialChars => "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~";

        private void CalculateInfo()
        {
            bool hasUpperLetter = false, hasLowerLetter = false, hasDigit = false, hasSpecial = false, hasOtherSymbol = false;

            if (String.IsNullOrEmpty(_password))
            {
                Entropy = 0;
                CharsetSize = 0;
                IsInDictionary = false;
                ActualCharsUsed = 0;
                EntropyPerChar = 0;
                return;
            }

            IsInDictionary = FindInDictionary();

            HashSet<char> symbols = new  HashSet<char>();
            HashSet<char> actualChars = new  HashSet<char>();
            foreach (var ch in _password)
            {
                actualChars.Add(ch);
                if ((ch >= 'A') && (ch <= 'Z'))
                {
                    hasUpperLetter = true;
                }
                else if ((ch >= 'a') && (ch <= 'z'))
                {
                    hasLowerLetter = true;
                }
                else if ((ch >= '0') && (ch <= '9'))
                {
                    hasDigit = true;
                }
                else if (SpecialChars.Contains(ch))
                {
                    hasSpecial = true;
                }
                else if (ch > '~')
                {
                    hasOtherSymbol = true;
                    symbols.Add(ch);
                }
            }

            var actualCharsetSize = 0;
            ActualCharsUsed = actualChars.Count;
            if (hasUpperLetter) actualCharsetSize += 26;
            if (hasLowerLetter) actualCharsetSize += 26;
            if (hasDigit) actualCharsetSize += 10;
            // SpecialChars holds 32 characters, so any punctuation from it adds 32.
            if (hasSpecial) actualCharsetSize += SpecialChars.Length;
            if (hasOtherSymbol)
            {
                var maxSymbol   = symbols.Max();
                var minSymbol   = symbols.Min();
                // Symbols above '~' add the span between the lowest and highest code seen, but
                // never less than 25; a lone 'é' has span 1 and so adds 25.
                actualCharsetSize += Math.Max(25, maxSymbol - minSymbol + 1);
            }

            // Example: "Abc123" gives 26 + 26 + 10 = 62, log2(62) ≈ 5.954 bits per char, and 5.954
            // × 6 ≈ 35.7, which rounds up to Entropy 36.
            var entropyPerChar = actualCharsetSize > 0 ? Math.Log(actualCharsetSize, 2) : 0;
            EntropyPerChar = Math.Round(entropyPerChar, 3);
            // Entropy uses the unrounded per-char value, and the ceiling keeps any fraction of a
            // bit.
            Entropy = (int)Math.Ceiling(entropyPerChar * _password.Length);

            CharsetSize = actualCharsetSize;
        }

        public String StrenthExplanation
        {
            get
            {
                // A dictionary hit overrides entropy. Otherwise the bands are below 28 Very Weak,
                // 28 to 35 Weak, 36 to 58 Reasonable, 59 to 89 Good, 90 to 126 Strong, and 127 or
                // more Very Strong, so the Abc123 example at 36 is Reasonable.
                if (IsInDictionary)
                    return  "Very Unsafe (presents in a list of most used passwords)";
                if (Entropy < 28)
                    return "Very Weak";
                if (Entropy <= 35)
                    return "Weak";
                if (Entropy < 59)
                    return "Reasonable";
                if (Entropy < 90)
                    return "Good";
                if (Entropy < 127)
                    return "Strong";
                return "Very Strong";
            }
        }

        public String Color
        {
            get
            {
                // Uses the same bands as StrenthExplanation, so the two must change together; a
                // dictionary hit shares Red with Very Weak.
                if (IsInDictionary || Entropy < 28)
                    return "Red";
                if (Entropy <= 35)
                    return "Pink";
                if (Entropy < 59)
                    return "Orange";
                if (Entropy < 90)
                    return "GreenYellow";
                if (Entropy < 127)
                    return "LightGreen";
                return "Green";
            }
        }
    }
}
