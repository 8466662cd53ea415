/*
 * Serializable container that carries a request's text in its Data field.
 */
using System;

namespace Alrotra.Com.DCR40
{
    [Serializable]
    public class RequestData
    {
        public String Data;
    }
}
