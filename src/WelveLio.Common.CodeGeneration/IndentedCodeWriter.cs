using System.CodeDom.Compiler;
using System.IO;
using System.Text;

namespace WelveLio.Common.CodeGeneration
{
    /// <summary>
    /// Writes generated code line by line, starting each line with the current indentation.
    /// </summary>
    public class IndentedCodeWriter
    {
        #region Member Variables

        private readonly StringBuilder _text = new StringBuilder();
        private readonly IndentedTextWriter _writer;

        #endregion

        #region Constructors

        /// <param name="indentString">Text written once per indentation level.</param>
        /// <param name="indent">Indentation level of the first line.</param>
        public IndentedCodeWriter(string indentString, int indent)
        {
            _writer = new IndentedTextWriter(new StringWriter(_text), indentString) { Indent = indent };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Current indentation level.
        /// </summary>
        public int Indent
        {
            get => _writer.Indent;
            set => _writer.Indent = value;
        }

        #endregion

        #region Public Methods

        public void Write(object value)
        {
            _writer.Write(value?.ToString());
        }

        public void WriteLine(string value)
        {
            _writer.WriteLine(value);
        }

        public void WriteLine(string format, params object[] args)
        {
            _writer.WriteLine(string.Format(format, args));
        }

        public override string ToString()
        {
            _writer.Flush();
            return _text.ToString();
        }

        #endregion
    }
}
