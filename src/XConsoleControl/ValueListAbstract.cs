/*
 * Abstract base that holds a list of object values, which Values reads and replaces whole.
 */
using System;
using System.Collections.Generic;

namespace XConsoleControl
{
    public abstract class ValueListAbstract
    {
        protected List<object> values;

        public List<Object> Values
        {
            get { return values; }
            set { values = value; }
        }
    }
}
