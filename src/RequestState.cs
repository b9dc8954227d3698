/*
 * Holds the per-request state for an asynchronous web read. It keeps the request, the response
 * stream, a 5120-byte read buffer, a builder that collects text and an ASCII decoder for the
 * received bytes.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace MIRETEC
{
    internal class RequestState
    {
        // State of request is asynchronous.
        private const int BufferSize = 5120;
        public StringBuilder RequestData;
        public byte[] BufferRead;
        public WebRequest Request;
        public Stream ResponseStream;
        public String finalerg;
        // Decoder for bytes.
        public Decoder StreamDecode = Encoding.ASCII.GetDecoder();
        /// <summary>
        /// The buffer is allocated once per state object and reused for each read.
        /// </summary>
        public RequestState()
        {
            BufferRead = new byte[BufferSize];
            RequestData = new StringBuilder(String.Empty);
            Request = null;
            ResponseStream = null;
        }
    }
}
