/*
 * Describes one holiday period in a holiday table by its start and end dates and a description.
 */
using System;

namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public class DetalheDoFeriado
    {
        public string CodigoDaTabelaDeFeriado { get; set; }

        public DateTime DataDeInicio { get; set; }

        public DateTime DataDoTermino { get; set; }

        public string Descricao { get; set; }
    }
}
