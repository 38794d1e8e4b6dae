/*
 * Times named sections using UtcNow. Start records a section name and a start time. End adds the
 * elapsed span to a running total and appends a "name = elapsed" line to a text record. ToText
 * appends a total-time line and returns the whole record. Sections do not nest.
 */
using System;
using System.Text;
using TORTEVIO.Colors;

namespace TORTEVIO.Profile
{
    public sealed class SimpleProfile
    {
        private DateTime _startTime;


        private StringBuilder _record = new StringBuilder();

        private TimeSpan _totalSpan = TimeSpan.Zero;

        string _lastestName = string.Empty;

        public string ToText()
        {
            _record.Append($"{ "총 소요 시간"} = {_totalSpan.ToString().Green()}\n");
            return _record.ToString();
        }

        public void Start(string name)
        {
            // While a section is open, a new Start is ignored and the earlier name and start time
            // are kept. End empties the name, which lets Start run again.
            if (!string.IsNullOrEmpty(_lastestName))
            {
                return;
            }

            _lastestName = name;
            _startTime = DateTime.UtcNow;
        }

        public void EndAndStart(string name)
        {
            End();
            Start(name);
        }

        public void End()
        {
            var term = DateTime.UtcNow - _startTime;
            _totalSpan += term;

            _record.Append($"{ _lastestName} = {term.ToString().Green()}\n");


            _lastestName = string.Empty;

        }
    }
}
