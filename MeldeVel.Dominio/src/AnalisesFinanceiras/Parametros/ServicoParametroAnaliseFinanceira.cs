/*
 * Manages the analysis parameter record and sets up the SAP user table and fields the financial
 * analysis relies on. Obter returns the stored record. When none exists, it creates one through
 * Salvar and then reads it back. Salvar chooses between update and insert by Codigo, inside a
 * transaction from IControleDeTransacao. CriarTabelasECamposDeUsuario creates the category table
 * first, then the category fields linked to it, then the flow-item field.
 */
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Parametros
{
    public class ServicoParametroAnaliseFinanceira : IServicoParametroAnaliseFinanceira
    {
        private readonly ITodosOsParametroAnaliseFinanceira _todosOsParametroAnaliseFinanceira;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        private readonly ICriarCampoItemDeFluxoSbo _criarCampoItemDeFluxoSbo;

        public ServicoParametroAnaliseFinanceira(
            ITodosOsParametroAnaliseFinanceira todosOsParametroAnaliseFinanceira,
            IControleDeTransacao controleDeTransacao,
            ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap,
            ICriarCampoItemDeFluxoSbo criarCampoItemDeFluxoSbo)
        {
            _todosOsParametroAnaliseFinanceira = todosOsParametroAnaliseFinanceira;
            _controleDeTransacao = controleDeTransacao;
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
            _criarCampoItemDeFluxoSbo = criarCampoItemDeFluxoSbo;
        }

        /// <summary>
        /// Lazily creates the record: a missing parameter is inserted on first call, so later calls
        /// find it.
        /// </summary>
        public ParametroAnaliseFinanceira Obter()
        {
            var parametro = _todosOsParametroAnaliseFinanceira.Obter();

            if (parametro != null)
            {
                return parametro;
            }
            else
            {
                // Codigo stays 0 here, so Salvar takes the insert branch; DateTime.Now stamps
                // server-local time.
                parametro = new ParametroAnaliseFinanceira { DataCriacao = DateTime.Now };
                Salvar(parametro);
                // Read again rather than returning the local object, so the caller gets the stored
                // row with its identity Codigo.
                parametro = _todosOsParametroAnaliseFinanceira.Obter();
                return parametro;
            }
        }

        public void Salvar(ParametroAnaliseFinanceira parametroDeAnalise)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                // A positive Codigo means an existing row to update; 0 or less means a new row to
                // insert.
                if (parametroDeAnalise.Codigo > 0)
                {
                    _todosOsParametroAnaliseFinanceira.Atualizar(parametroDeAnalise);
                }
                else
                {
                    _todosOsParametroAnaliseFinanceira.Incluir(parametroDeAnalise);
                }

                // Complete is reached only if the write returned without throwing; an exception
                // leaves the using block without calling it.
                controle.Complete();
            }
        }

        public void CriarTabelasECamposDeUsuario()
        {
            // The table is created before the fields below because both fields name it in
            // LinkedTo.
            _todosOsCamposDeUsuariosDoSap.CriarTabelaUsuario("IB_CATEG_FIN", "Bank Plus - Categ. Financeira");

            var aliasUnico = "IB_Categ_Fin";

            // The same alias and table link are added to OACT and OCRD, the SAP Business One
            // account and business-partner tables, so both kinds of record can carry a category
            // code of up to 10 characters.
            var camposUsuarioSap = new List<CampoDeUsuarioDoSap>
            {
                new CampoDeUsuarioDoSap
                {
                    Descr = "Categoria Financeira",
                    Type = TiposDeCamposDoSap.db_Alpha,
                    SubType = SubTiposDeCamposDoSap.st_None,
                    EditSize = 10,
                    TableID = "OACT",
                    AliasID = aliasUnico,
                    LinkedTo = "IB_CATEG_FIN"
                },
                new CampoDeUsuarioDoSap
                {
                    Descr = "Categoria Financeira",
                    Type = TiposDeCamposDoSap.db_Alpha,
                    SubType = SubTiposDeCamposDoSap.st_None,
                    EditSize = 10,
                    AliasID = aliasUnico,
                    TableID = "OCRD",
                    LinkedTo = "IB_CATEG_FIN"
                }
            };

            _todosOsCamposDeUsuariosDoSap.Incluir(null, camposUsuarioSap.ToArray());

            // Runs last, after the category table and fields are in place.
            _criarCampoItemDeFluxoSbo.CriarCampoComConusltaItemDeFluxoSbo();
        }
    }
}
