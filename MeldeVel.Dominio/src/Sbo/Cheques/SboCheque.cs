/*
 * Maps rows of the RCT1 table to cheque objects through LinqToDB column attributes, one property
 * per column. It also carries the name-keyed bag of user-defined field values that
 * IComCampoDeUsuario calls for.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;

namespace MeldeVel.Dominio.Sbo.Cheques
{
    using LinqToDB.Mapping;

    [Table(Name = "RCT1")]
    public class SboCheque : IComCampoDeUsuario
    {
        /// <summary>
        /// Starts the user field dictionary empty so callers can add or read keys without first
        /// checking for null.
        /// </summary>
        public SboCheque ()
        {
            CamposDeUsuario = new Dictionary<string, object>();
        }

        [Column("CheckAbs")]
        public int Codigo { get; set; }

        /// <summary>
        /// DocumentoId maps to DocNum, the payment document that the cheque belongs to.
        /// </summary>
        [Column("DocNum")]
        public int DocumentoId{ get; set; }

        [Column("ObjType")]
        public int TipoDocumento{ get; set; }

        [Column("LineID")]
        public int LinhaId { get; set; }

        [Column("DueDate")]
        public DateTime DataVencimento { get; set; }

        [Column("CheckNum")]
        public int NumeroCheque { get; set; }

        [Column("CountryCod")]
        public string PaisBanco { get; set; }

        [Column("BankCode")]
        public string NumeroBanco { get; set; }

        [Column("Branch")]
        public string Agencia { get; set; }

        [Column("AcctNum")]
        public string Conta { get; set; }

        [Column("CheckAct")]
        public string ContaContabil { get; set; }

        [Column("CheckSum")]
        public decimal ValorCheque { get; set; }

        /// <summary>
        /// Keys are field names and values are untyped objects, so readers must cast them.
        /// Assigning null through the setter removes the empty-dictionary state the constructor
        /// sets up.
        /// </summary>
        public Dictionary<string, Object> CamposDeUsuario { get; set; }
    }
}
