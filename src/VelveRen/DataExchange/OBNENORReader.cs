/*
 * Read takes an object by reference and does nothing with it.
 */
using System;

namespace VelveRen.DataExchange
{
    public class OBNENORReader
    {
        public void Read(ref Object obnenor_object)
        {

        }
    }
}
