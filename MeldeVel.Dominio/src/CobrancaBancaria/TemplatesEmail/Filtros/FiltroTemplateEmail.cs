/*
 * Search criteria for e-mail templates: template ids, an optional registration date range and the
 * inactive flag.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros
{
    public class FiltroTemplateEmail
    {
        public FiltroTemplateEmail()
        {
            // Starts empty so callers can add ids without a null check.
            TemplateIds = new List<int>();
        }
        public List<int> TemplateIds { get; set; }
        public DateTime? DataCadastroDe { get; set; }
        public DateTime? DataCadastroAte { get; set; }
        public bool Inativo { get; set; }
    }
}
