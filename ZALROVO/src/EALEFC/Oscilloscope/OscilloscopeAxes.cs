/*
 * Maps axis indices to oscilloscope objects, seeding index 0 with the instance handed in and
 * creating a fresh Oscilloscope the first time any other index is requested; later requests for
 * that index return the same object.
 */
using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Exceptions;

namespace ZALROVO.EALEFC.Oscilloscope
{
    internal class OscilloscopeAxes : Oscilloscope, IOscilloscopeAxes
    {
        private IDictionary<int, Oscilloscope> _axesHolder;
        IOscilloscope _dummyObj;

        public OscilloscopeAxes(Oscilloscope axisZeroOscilloscope)
        {
            _axesHolder = new Dictionary<int, Oscilloscope>() { { 0, axisZeroOscilloscope } };
        }

        public IOscilloscope this[int index]
        {
            get
            {
                // The lock makes the check-then-add atomic, so two threads asking for the same new
                // index get one shared instance.
                lock (this)
                {
                    try
                    {
                        // index the axis, If axis object doesn't exist in bin then create axis object
                        Oscilloscope oscilloscope;
                        if (!_axesHolder.ContainsKey(index))
                        {
                            _axesHolder.Add(index, new Oscilloscope());
                            oscilloscope = _axesHolder[index];
                        }
                        else
                        {
                            oscilloscope = _axesHolder[index];
                        }

                        return oscilloscope;
                    }
                    catch (OverflowException)
                    {
                        // The fallback instance is created once and reused, and is never added to
                        // the dictionary.
                        if (_dummyObj == null)
                        {
                            _dummyObj = new Oscilloscope();
                        }

                        return _dummyObj;
                    }
                }
            }
        }
    }
}
