/*
 * Keeps the files generated for a partner-data remittance in the addon database, handing each
 * operation to the repository base with the connection taken from IBancoDeDadosAddon. Reads and
 * deletes both select by RemessaId, so they always act on every file of a remittance together,
 * while inserts add one entity at a time.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.DadosCadastrais
{
    /// <summary>
    /// Repository for the files produced for a partner-data remittance; many files can belong to
    /// one RemessaId.
    /// </summary>
    public class TodasAsRemessaDadosParceirosArquivo : Repositorio<RemessaDadosParceirosArquivo>, ITodasAsRemessaDadosParceirosArquivo
    {
        /// <summary>
        /// Each call reads BancoDeDados from it afresh rather than holding a connection.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsRemessaDadosParceirosArquivo(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<RemessaDadosParceirosArquivo> ObterPor(int remessaId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        public void Incluir(RemessaDadosParceirosArquivo remessaArquivo)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, remessaArquivo);
        }

        public void Remover(int remessaId)
        {
            // Removes all files of the remittance in one call; nothing here drops a single file.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }
    }
}
