/*
 * Plain data holders for a carteira layout and its lines, where each line gives a field's start
 * position and size as strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
    public class CarteiraLayoutB1Bank
    {
        /// <summary>
        /// Starts LinhasLayout empty so that lines can be appended.
        /// </summary>
        public CarteiraLayoutB1Bank()
        {
            LinhasLayout = new List<CarteiraLayoutLinhaB1Bank>();
        }
        public string CarteiraCodigo { get; set; }
        public string Banco { get; set; }
        public string NomeDoBanco { get; set; }
        public string Carteira { get; set; }
        public string Layout { get; set; }
        public List<CarteiraLayoutLinhaB1Bank>  LinhasLayout { get; set; }
    }

    public class CarteiraLayoutLinhaB1Bank
    {
        public string LayoutCodigo { get; set; }
        public string Linha { get; set; }
        public string Ativo { get; set; }
        public string Campo { get; set; }
        /// <summary>
        /// PosicaoIni and Tamanho are text, so they must be parsed before they can be used as
        /// numbers.
        /// </summary>
        public string PosicaoIni { get; set; }
        public string Tamanho { get; set; }
        public string Sessao { get; set; }
    }
}
