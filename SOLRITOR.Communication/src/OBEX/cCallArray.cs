/*
 * Builds a typed list of cCall records, either from consecutive 69-byte slices of a buffer or by
 * reading calls from a stream until none is returned.
 */
using System.IO;
using System.Collections;


namespace SOLRITOR.Communication.OBEX {
    public class cCallArray : ArrayList {

        public cCallArray(byte[] _source) {
            // A trailing slice shorter than 69 bytes is ignored; e.g. 150 bytes yield two calls,
            // at offsets 0 and 69.
            for (int i = 0; i + 69 <= _source.Length; i += 69) {
                Add(new cCall(_source, i));
            }
        }

        public cCallArray(Stream _source) {
            StreamReader reader = new StreamReader(_source);

            cCall call;
            while ((call = cCall.GetVCallFromStream(reader)) != null) {
                Add(call);
            }
        }

        public cCall this[int index] {
            get {
                return (cCall)base[index];
            }
        }

        private void Add(cCall _call) {
            base.Add(_call);
        }
    }
}
