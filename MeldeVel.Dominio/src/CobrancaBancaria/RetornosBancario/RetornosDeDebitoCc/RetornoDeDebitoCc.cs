/*
 * Models a direct-debit return file as a header holding file and process dates, the processing
 * user, an integer status and its detail lines. RetornoBancarioStatus only passes construction on
 * to its generic enum base.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
    public class RetornoBancarioStatus : Comum.Enumeradores.BaseParaEnumerador<RetornoBancarioStatusEnum>
    {

        public RetornoBancarioStatus() : base()
        {

        }
    }

    public class RetornoDeDebitoCc
    {
        public RetornoDeDebitoCc()
        {
            // Starts empty so lines can be added without a null check.
            Linhas = new List<RetornoDeDebitoCcLinha>();
        }

        public int Id { get; set; }
        public int ContratoId { get; set; }
        public string Descricao { get; set; }
        public DateTime DataDoArquivo { get; set; }
        public DateTime DataDoProcesso { get; set; }
        public string UsuarioProcesso { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Casts to and from Status, so both properties share one stored integer.
        /// </summary>
        public RetornoBancarioStatusEnum StatusEnum { get => (RetornoBancarioStatusEnum)this.Status; set => Status = (int)value; }
        public List<RetornoDeDebitoCcLinha> Linhas { get; set; }
    }
}
