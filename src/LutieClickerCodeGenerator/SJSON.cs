using System.Collections;
using System.Globalization;
using System.Text;

namespace LutieClickerCodeGenerator
{
    /// <summary>
    /// Reads JSON text into plain collections: an object becomes a Hashtable, an array an
    /// ArrayList, a string a string, a number a double, true/false a bool and null null.
    /// </summary>
    public sealed class SJSON
    {
        /// <summary>
        /// UTF-8 bytes (a byte order mark is skipped); the root must be an object.
        /// </summary>
        public static Hashtable Load(byte[] bytes)
        {
            string text = new UTF8Encoding(false).GetString(bytes);
            if (text.Length > 0 && text[0] == '\uFEFF')
            {
                text = text.Substring(1);
            }
            var reader = new Reader(text);
            var root = reader.ReadValue();
            reader.SkipSpace();
            if (reader.Position != text.Length)
            {
                throw reader.Error("text after the end of the root value");
            }
            var table = root as Hashtable;
            if (table == null)
            {
                throw reader.Error("the root is not an object");
            }
            return table;
        }

        sealed class Reader
        {
            readonly string _text;
            int _pos;

            public Reader(string text)
            {
                _text = text;
            }

            public int Position { get { return _pos; } }

            public System.FormatException Error(string what)
            {
                return new System.FormatException("JSON: " + what + " at " + _pos);
            }

            public void SkipSpace()
            {
                while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
                {
                    ++_pos;
                }
            }

            char Peek()
            {
                SkipSpace();
                if (_pos >= _text.Length)
                {
                    throw Error("unexpected end");
                }
                return _text[_pos];
            }

            void Expect(char c)
            {
                if (Peek() != c)
                {
                    throw Error("'" + c + "' expected");
                }
                ++_pos;
            }

            public object ReadValue()
            {
                char c = Peek();
                switch (c)
                {
                    case '{': return ReadObject();
                    case '[': return ReadArray();
                    case '"': return ReadString();
                    case 't': ReadWord("true"); return true;
                    case 'f': ReadWord("false"); return false;
                    case 'n': ReadWord("null"); return null;
                    default:
                        if (c == '-' || char.IsDigit(c))
                        {
                            return ReadNumber();
                        }
                        throw Error("unexpected '" + c + "'");
                }
            }

            Hashtable ReadObject()
            {
                var table = new Hashtable();
                Expect('{');
                if (Peek() == '}')
                {
                    ++_pos;
                    return table;
                }
                while (true)
                {
                    if (Peek() != '"')
                    {
                        throw Error("member name expected");
                    }
                    string name = ReadString();
                    Expect(':');
                    table[name] = ReadValue();
                    char c = Peek();
                    ++_pos;
                    if (c == '}')
                    {
                        return table;
                    }
                    if (c != ',')
                    {
                        throw Error("',' or '}' expected");
                    }
                }
            }

            ArrayList ReadArray()
            {
                var list = new ArrayList();
                Expect('[');
                if (Peek() == ']')
                {
                    ++_pos;
                    return list;
                }
                while (true)
                {
                    list.Add(ReadValue());
                    char c = Peek();
                    ++_pos;
                    if (c == ']')
                    {
                        return list;
                    }
                    if (c != ',')
                    {
                        throw Error("',' or ']' expected");
                    }
                }
            }

            string ReadString()
            {
                Expect('"');
                var sb = new StringBuilder();
                while (true)
                {
                    if (_pos >= _text.Length)
                    {
                        throw Error("unterminated string");
                    }
                    char c = _text[_pos++];
                    if (c == '"')
                    {
                        return sb.ToString();
                    }
                    if (c != '\\')
                    {
                        sb.Append(c);
                        continue;
                    }
                    if (_pos >= _text.Length)
                    {
                        throw Error("unterminated string");
                    }
                    char e = _text[_pos++];
                    switch (e)
                    {
                        case '"': sb.Append('"'); break;
                        case '\\': sb.Append('\\'); break;
                        case '/': sb.Append('/'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'u':
                            if (_pos + 4 > _text.Length)
                            {
                                throw Error("bad \\u escape");
                            }
                            sb.Append((char)int.Parse(_text.Substring(_pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                            _pos += 4;
                            break;
                        default:
                            throw Error("bad escape '\\" + e + "'");
                    }
                }
            }

            double ReadNumber()
            {
                int start = _pos;
                while (_pos < _text.Length && "+-0123456789.eE".IndexOf(_text[_pos]) >= 0)
                {
                    ++_pos;
                }
                double value;
                if (!double.TryParse(_text.Substring(start, _pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    throw Error("bad number");
                }
                return value;
            }

            void ReadWord(string word)
            {
                if (string.CompareOrdinal(_text, _pos, word, 0, word.Length) != 0)
                {
                    throw Error("'" + word + "' expected");
                }
                _pos += word.Length;
            }
        }
    }
}
