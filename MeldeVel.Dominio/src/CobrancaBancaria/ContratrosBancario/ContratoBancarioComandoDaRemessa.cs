/*
 * Models a remessa command and its status entries as two plain classes.
 * ContratoBancarioComandoDaRemessa keeps a string code, a description, its change flags and a list
 * of ContratoBancarioComandoDaRemessaStatus. Each status entry has an integer code, a Comando
 * string and the same kinds of flags.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioComandoDaRemessa
    {
        /// <summary>
        /// The constructor sets Status to an empty list, so a new command can take entries without
        /// a null check. The public setter can still replace that list or set it to null.
        /// </summary>
        public ContratoBancarioComandoDaRemessa()
        {
            Status = new List<ContratoBancarioComandoDaRemessaStatus>();
        }

        public bool Sel { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public bool AlteraVencimento { get; set; }

        public bool AlteraCampo { get; set; }

        public bool AlteraDesconto { get; set; }

        public bool AteraAbatimento { get; set; }

        public List<ContratoBancarioComandoDaRemessaStatus> Status { get; set; }

        public bool ProcessamentoAutomatico { get; set; }


        public bool InclusaoDeProtestoNegativacao { get; set; }
    }

    public class ContratoBancarioComandoDaRemessaStatus
    {
        public bool Sel { get; set; }

        public int Codigo { get; set; }

        public string Comando { get; set; }

        public string Descricao { get; set; }

        public bool AlteraVencimento { get; set; }

        public bool AlteraCampo { get; set; }

        public bool AlteraDesconto { get; set; }

        public bool AlteraAbatimento { get; set; }


        public bool ProcessamentoAutomatico { get; set; }


        public bool InclusaoDeProtestoNegativacao { get; set; }


    }
}
