/*
 * Collects generated source text in memory with tab indentation. Every write goes through an
 * IndentedTextWriter into a StringWriter over one StringBuilder, and ToString returns all of that
 * text so far.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Text;

namespace WelveLio.CodeGeneration.ProxyClass
{
    internal class CodeWriter
    {
        private StringBuilder mStringBuilder;

        private StringWriter mStringWriter;

        private IndentedTextWriter mTextWriter;

        public CodeWriter()
        {
            mStringBuilder = new StringBuilder();
            mStringWriter = new StringWriter(mStringBuilder);
            // Indent is counted in tab characters, and it is added only at the start of a new
            // line.
            mTextWriter = new IndentedTextWriter(mStringWriter, "\t");
        }

        /// <summary>
        /// Args fill the Format placeholders, as in string.Format.
        /// </summary>
        public void WriteLine(string Format, params object[] Args)
        {
            WriteLine(string.Format(Format, Args));
        }

        public void WriteLine(string Value)
        {
            mTextWriter.WriteLine(Value);
        }

        public void Write(string Value)
        {
            mTextWriter.Write(Value);
        }

        public void Write(object Value)
        {
            mTextWriter.Write(Value);
        }

        /// <summary>
        /// Changes affect the next line only if they are made before that line's first write.
        /// </summary>
        public int Indent
        {
            get
            {
                return mTextWriter.Indent;
            }
            set
            {
                mTextWriter.Indent = value;
            }
        }

        public override string ToString()
        {
            return mStringBuilder.ToString();
        }
    }
}
