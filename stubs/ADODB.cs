// Stand-in for the ADODB COM library, a Windows COM component that is not here: only the
// members FormMain calls. Fields holds the configuration values that CDO.Message.Send reads.
using System.Collections.Generic;

namespace ADODB
{
    public class Field
    {
        public object Value { get; set; }
    }

    public class Fields
    {
        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>();

        public Field this[string name]
        {
            get
            {
                Field field;
                if (!fields.TryGetValue(name, out field))
                {
                    field = new Field();
                    fields[name] = field;
                }
                return field;
            }
        }

        // The values take effect as they are set; there is nothing more to commit.
        public void Update()
        {
        }
    }

    public class Stream
    {
    }
}
