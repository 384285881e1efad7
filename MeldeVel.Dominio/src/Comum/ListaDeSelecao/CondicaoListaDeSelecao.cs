using System.Collections.Generic;

namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    /// <summary>
    /// An extra condition on a selection list search: a property compared with a value by
    /// Operacao, joined to the others by CriterioConsulta, or repository filters in Filtros.
    /// </summary>
    public class CondicaoListaDeSelecao
    {
        public string Propriedade { get; set; }
        public object ValorDaPropriedade { get; set; }
        public CondicaoOperacaoEnum Operacao { get; set; }
        public CriterioConsultaEnum CriterioConsulta { get; set; }
        public List<object> Filtros { get; set; } = new List<object>();
    }
}
