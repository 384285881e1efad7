/*
 * Represents one boleto import batch with its date, file name, user and status, plus the imported
 * lines, whose list the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public class BoletosImportacao
    {
        public BoletosImportacao()
        {
            Linhas = new List<BoletosImportacaoLinha>();
        }
        public int Codigo { get; set; }
        public DateTime? DataImportacao { get; set; }
        public string NomeArquivo { get; set; }
        public List<BoletosImportacaoLinha> Linhas { get; set; }
        public string NomeUsuario { get; set; }
        public int CodigoStatus { get; set; }

        /// <summary>
        /// Typed view over CodigoStatus: get casts the stored int and set writes it back, so there
        /// is only one stored value.
        /// </summary>
        public StatusBoletoImportacaoEnum Status
        {
            get
            {
                return (StatusBoletoImportacaoEnum)CodigoStatus;
            }

            set
            {
                CodigoStatus = (int)value;
            }
        }
    }
}
