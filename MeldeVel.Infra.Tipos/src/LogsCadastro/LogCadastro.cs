using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Tipos.LogsCadastro
{
    /// <summary>
    /// One changed field of a registry record (table LogCadastro), or, when read back, one change
    /// set (Versao, Usuario, DataHora) holding its fields in LogItems.
    /// </summary>
    public class LogCadastro
    {
        public int Id { get; set; }
        public string Ambiente { get; set; }
        public string Classe { get; set; }
        public string Objeto { get; set; }
        public string Versao { get; set; }
        public string Campo { get; set; }
        public string ValorAntigo { get; set; }
        public string ValorNovo { get; set; }
        public string Usuario { get; set; }
        public DateTime? DataHora { get; set; }
        public List<LogCadastro> LogItems { get; set; }
    }
}
