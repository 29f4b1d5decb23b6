//Log items to a UI text field, useful when testing builds out of the editor

using UnityEngine;
using UnityEngine.UI;

namespace Assets.HopliteHero.Scripts.System.Logging
{
    public class UITextLogger : MonoBehaviour, ILogger
    {

        /// <summary>
        /// Zero or a negative value leaves the text untrimmed, while a positive value caps how many
        /// trailing characters are kept.
        /// </summary>
        public int maxLength = -1;
        public Text text;
        private void Awake()
        {
            if (text == null)
            {
                initText();
            }
        }

        private void initText()
        {
            text = GetComponent<Text>();
        }

        public void log(string message)
        {
            Debug.Log(message);
            // This repeats the Awake lookup, so logging still finds the Text component if the
            // field is unset when log is called.
            if (text == null)
            {
                initText();
            }

            text.text += "\n" + message;
            if(maxLength > 0)
            {
                // Trimming cuts from the front and keeps the newest characters. With maxLength 10
                // and 14 characters of text, length is 4 and Substring(4) keeps the last 10.
                int length = text.text.Length - maxLength;
                if(length > 0)
                {
                    text.text = text.text.Substring(length);
                }
            }
        }

        public void log(object obj)
        {
            log(obj.ToString());
        }
    }
}
