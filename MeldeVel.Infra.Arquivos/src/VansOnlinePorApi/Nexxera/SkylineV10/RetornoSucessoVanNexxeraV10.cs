/*
 * One file listing entry, also used as the listing wrapper whose result holds the entries.
 * date_time stays DateTime.MinValue when it is not supplied.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera.SkylineV10
{
    public class RetornoSucessoVanNexxeraV10
    {
        public DateTime date_time { get; set; }
        public string filename { get; set; }
        public bool in_mailbox { get; set; }
        public string sender { get; set; }
        public int size { get; set; }
        public List<RetornoSucessoVanNexxeraV10> result { get; set; }
    }
}
