/*
 * Reads and writes credit-administration agreements together with their layouts and branch links,
 * and registers the user fields on OCRD that hold credit-check results. Loading reads the
 * agreement from its repository, then attaches layouts and branches by agreement code. Saving
 * validates, requires exactly one default branch, reads the stored copy, then inside a transaction
 * inserts when Codigo is 0 and updates otherwise. Removal deletes the agreement, its layouts and
 * its branches under one transaction. On update, layout changes are handled only for Serasa
 * agreements.
 */
using FluentValidation;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    public class ServicoDeConvenioAdminCredito : IServicoDeConvenioAdminCredito
    {
        private readonly ITodosOsConvenioAdminCredito _todosOsConvenioAdminCredito;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsAdminCreditoLayout _todosOsAdminCreditoLayout;
        private readonly ITodosOsAdminCreditoFilial _todosOsAdminCreditoFilial;
        private readonly IValidator<ConvenioAdminCredito> _validadorAdminCredito;
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;

        /// <summary>
        /// Every field built by CriacaoCamposDeUsuario is created on this table.
        /// </summary>
        private readonly string _tabelaOcrd = "OCRD";
        
        public ServicoDeConvenioAdminCredito(
            ITodosOsConvenioAdminCredito todosOsConvenioAdminCredito,
            IControleDeTransacao controleDeTransacao,
            ITodosOsAdminCreditoLayout todosOsAdminCreditoLayout,
            ITodosOsAdminCreditoFilial todosOsAdminCreditoFilial,
            IValidator<ConvenioAdminCredito> validadorAdminCredito,
            ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap)
        {
            _todosOsConvenioAdminCredito = todosOsConvenioAdminCredito;
            _controleDeTransacao = controleDeTransacao;
            _todosOsAdminCreditoLayout = todosOsAdminCreditoLayout;
            _todosOsAdminCreditoFilial = todosOsAdminCreditoFilial;
            _validadorAdminCredito = validadorAdminCredito;
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
        }
        /// <summary>
        /// Returns true only for Serasa. Every other entity, including NaoInformado, gets false.
        /// </summary>
        public bool ExibirLayoutSeNecessario(EntidadeAdminEnum entidadeAdminEnum)
        {
            return entidadeAdminEnum == EntidadeAdminEnum.Serasa;
        }
        /// <summary>
        /// Returns null when the agreement is missing, without calling the child repositories.
        /// Otherwise it overwrites both lists with the stored layouts and branches.
        /// </summary>
        public ConvenioAdminCredito ObterPor(int convenioId)
        {
            var convenio = _todosOsConvenioAdminCredito.ObterPor(convenioId);
            if (convenio == null)
                return null;

            convenio.LayoutsDoConvenio = _todosOsAdminCreditoLayout.ObterListaPor(convenioId);
            convenio.FiliaisDoConvenio = _todosOsAdminCreditoFilial.ObterListaPor(convenioId);
            return convenio;
        }

        public List<ConvenioAdminCredito> ObterTodos()
        {
            var convenios = _todosOsConvenioAdminCredito.ObterTodos();

            // Select is lazy, so ToList is what makes the assignment run for each agreement, and
            // the resulting list is discarded. Each agreement costs two extra repository calls. A
            // null result from the repository is returned as is.
            if (convenios != null)
                convenios.Select(l => l.LayoutsDoConvenio = _todosOsAdminCreditoLayout.ObterListaPor(l.Codigo)).ToList();

            if (convenios != null)
                convenios.Select(f => f.FiliaisDoConvenio = _todosOsAdminCreditoFilial.ObterListaPor(f.Codigo)).ToList();

            return convenios;
        }
        public void Remover(ConvenioAdminCredito convenioAdminCredito)
        {
            // Validation runs before the transaction opens, so an agreement rejected here deletes
            // nothing.
            _validadorAdminCredito.ValidParaRemover(convenioAdminCredito);

            using (var trancacao = _controleDeTransacao.Crie())
            {
                // All three deletes key on the same Codigo. If any of them throws, Complete is
                // never reached.
                _todosOsConvenioAdminCredito.RemoverPor(convenioAdminCredito.Codigo);
                _todosOsAdminCreditoLayout.RemoverPor(convenioAdminCredito.Codigo);
                _todosOsAdminCreditoFilial.RemoverPor(convenioAdminCredito.Codigo);

                trancacao.Complete();
            }

        }
        public void Salvar(ConvenioAdminCredito convenioAdminCredito)
        {
            // The validators run first and may throw. The stored copy is read next, so the insert
            // and update paths can compare against it. ValidarFilialPadrao reads
            // FiliaisDoConvenio, so that list must be non-null.
            _validadorAdminCredito.ValideParaIncluir(convenioAdminCredito);
            ValidarFilialPadrao(convenioAdminCredito.FiliaisDoConvenio);
            var convenioAdminCreditoDoBanco = ObterPor(convenioAdminCredito.Codigo);

            // An unset validity becomes one day before now, so the stored value always lies in the
            // past.
            if (convenioAdminCredito.ValidadeTokenApi == DateTime.MinValue)
            {
                convenioAdminCredito.ValidadeTokenApi = DateTime.Now.AddDays(-1);
            }

            using (var transacao = _controleDeTransacao.Crie())
            {
                // Codigo 0 means the agreement is not yet stored. For example, a new agreement
                // with Codigo 0 and no stored copy goes to SalvarIncluir, while Codigo 7 with a
                // stored copy goes to SalvarAtualizar.
                switch (convenioAdminCredito.Codigo)
                {
                    case 0:
                        SalvarIncluir(convenioAdminCredito, convenioAdminCreditoDoBanco);
                        break;
                    default:
                        SalvarAtualizar(convenioAdminCredito, convenioAdminCreditoDoBanco);
                        break;
                }
                transacao.Complete();
            }
        }
        /// <summary>
        /// Does nothing if a stored copy already exists. The new identity returned by Incluir is
        /// copied into every layout and branch before they are inserted, so child rows are written
        /// only after the parent row.
        /// </summary>
        private void SalvarIncluir(ConvenioAdminCredito convenioAdminCredito, ConvenioAdminCredito convenioAdminCreditoDoBanco)
        {
            if (convenioAdminCredito == null || convenioAdminCreditoDoBanco != null)
                return;

            // This transaction is opened inside the one that Salvar already holds.
            using (var transacao = _controleDeTransacao.Crie())
            {
                // Only an inactive agreement without a date gets the current day, written as a
                // zero-padded day and month with a four-digit year. A date that is already
                // supplied is kept.
                if (convenioAdminCredito.Inativo && string.IsNullOrEmpty(convenioAdminCredito.DataInativacao))
                {
                    convenioAdminCredito.DataInativacao = DateTime.Now.ToString("dd/MM/yyyy");
                }

                var convenioCodigo = _todosOsConvenioAdminCredito.Incluir(convenioAdminCredito);

                if (!convenioAdminCredito.LayoutsDoConvenio.IsEmpty<ConvenioAdminCreditoLayout>())
                {
                    convenioAdminCredito.LayoutsDoConvenio.ForEach(l => l.ConvenioCodigo = convenioCodigo);
                    _todosOsAdminCreditoLayout.Incluir(convenioAdminCredito.LayoutsDoConvenio);
                }

                if (convenioAdminCredito.FiliaisDoConvenio.Any<ConvenioAdminCreditoFilial>())
                {
                    convenioAdminCredito.FiliaisDoConvenio.ForEach(f => f.ConvenioCodigo = convenioCodigo);
                    _todosOsAdminCreditoFilial.Incluir(convenioAdminCredito.FiliaisDoConvenio);
                }

                transacao.Complete();
            }
        }
        /// <summary>
        /// Does nothing if no stored copy exists. Branch links are replaced wholesale, while
        /// layouts are touched only for Serasa agreements.
        /// </summary>
        private void SalvarAtualizar(ConvenioAdminCredito convenioAdminCredito, ConvenioAdminCredito convenioAdminCreditoDoBanco)
        {
            if (convenioAdminCredito == null || convenioAdminCreditoDoBanco == null)
                return;

            // Reactivating clears the inactivation date. The next check then dates a newly
            // inactive agreement with today, while an inactive one that already carries a date
            // keeps it.
            if (!convenioAdminCredito.Inativo)
            {
                convenioAdminCredito.DataInativacao = string.Empty;
            }

            if (convenioAdminCredito.Inativo && string.IsNullOrEmpty(convenioAdminCredito.DataInativacao))
            {
                convenioAdminCredito.DataInativacao = DateTime.Now.ToString("dd/MM/yyyy");
            }

            _todosOsConvenioAdminCredito.Atualizar(convenioAdminCredito);

            if (convenioAdminCredito.EntidadeEnum == EntidadeAdminEnum.Serasa)
            {
                // Incoming layouts whose Codigo already exists in the stored copy are compared by
                // Codigo against the stored layouts through ObterDiferentesPor, and that result is
                // what gets updated. Stored layouts that are absent from the incoming list are not
                // deleted here.
                var layoutsIds = convenioAdminCreditoDoBanco.LayoutsDoConvenio.Select(x => x.Codigo).ToList();
                var layoutsApagados = convenioAdminCredito.LayoutsDoConvenio?.Where(l => layoutsIds.Contains(l.Codigo)).ToList();
                var layoutsAlterados = layoutsApagados?.ObterDiferentesPor(convenioAdminCreditoDoBanco.LayoutsDoConvenio, (x, c) => x.Codigo == c.Codigo);

                if (!layoutsAlterados.IsEmpty<ConvenioAdminCreditoLayout>())
                {
                    // Stamps every incoming layout, new ones included, with the agreement code
                    // before the update call.
                    convenioAdminCredito.LayoutsDoConvenio?.ForEach(l => l.ConvenioCodigo = convenioAdminCredito.Codigo);
                    _todosOsAdminCreditoLayout.Atualizar(layoutsAlterados);
                }

                // Runs after the update, so layouts with Codigo 0 go in as new rows and are never
                // matched against stored ones.
                IncluirLayoutsSemCodigo(convenioAdminCredito);

            }

            // Removal uses the stored list, so links the user dropped vanish and links that were
            // kept are reinserted as new rows.
            _todosOsAdminCreditoFilial.Remover(convenioAdminCreditoDoBanco.FiliaisDoConvenio);

            if (convenioAdminCredito.FiliaisDoConvenio.Any<ConvenioAdminCreditoFilial>())
            {
                _todosOsAdminCreditoFilial.Incluir(convenioAdminCredito.FiliaisDoConvenio);
            }


        }
        /// <summary>
        /// Inserts only layouts with Codigo 0. A null or empty list, or one with no new entries,
        /// makes no repository call. This method does not set ConvenioCodigo itself.
        /// </summary>
        private void IncluirLayoutsSemCodigo(ConvenioAdminCredito convenioAdminCredito)
        {
            if (convenioAdminCredito.LayoutsDoConvenio == null || !convenioAdminCredito.LayoutsDoConvenio.Any<ConvenioAdminCreditoLayout>())
                return;

            var layoutsNovos = convenioAdminCredito.LayoutsDoConvenio.Where(x => x.Codigo == 0).ToList();
            if (!layoutsNovos.Any<ConvenioAdminCreditoLayout>())
                return;

            _todosOsAdminCreditoLayout.Incluir(layoutsNovos);
        }
        /// <summary>
        /// Creates a fresh agreement dated today with no entity chosen. Its lists come empty from
        /// the constructor and Codigo stays 0, so saving it takes the insert path.
        /// </summary>
        public ConvenioAdminCredito NovoConvenio()
        {
            return new ConvenioAdminCredito()
            {
                DataConvenio = DateTime.Today,
                EntidadeEnum = EntidadeAdminEnum.NaoInformado
            };
        }
        /// <summary>
        /// Appends to the agreement's own FiliaisDoConvenio and returns that same list, so the
        /// agreement itself changes. Each branch not yet linked by FilialCodigo gets a new entry
        /// with Codigo 0 and FilialPadrao false. For example, linked branches {1} and filiais {1,
        /// 2, 3} add entries for 2 and 3, giving three in all, and a second call adds none.
        /// </summary>
        public List<ConvenioAdminCreditoFilial> ObterPor(List<Filial> filiais, ConvenioAdminCredito convenio)
        {
            var filiaisConvenio = convenio.FiliaisDoConvenio;
            var filiaisId = convenio.FiliaisDoConvenio.Select(x => x.FilialCodigo).ToList();

            filiaisConvenio.AddRange(filiais.Where(f => !filiaisId.Contains(f.Codigo)).Select(n => new ConvenioAdminCreditoFilial
            {
                FilialCodigo = n.Codigo,
                EmpresaNome = n.NomeDaEmpresa,
                ConvenioCodigo = convenio.Codigo
            }));

            return filiaisConvenio;
        }
        /// <summary>
        /// Builds eight field definitions on OCRD and hands them to the user-field repository in a
        /// single call. The date of the last check is stored as text of up to 30 characters, unlike
        /// the opening date, which is a date field.
        /// </summary>
        public void CriacaoCamposDeUsuario()
        {
            var listaDeCampos = new List<CampoDeUsuarioDoSap>();

            var camposIntPayments = new CampoDeUsuarioDoSap();

            camposIntPayments.Descr = "Data de Abertura";
            camposIntPayments.Type = TiposDeCamposDoSap.db_Date;
            camposIntPayments.SubType = SubTiposDeCamposDoSap.st_None;
            camposIntPayments.TableID = _tabelaOcrd;
            camposIntPayments.AliasID = "DataAbertura";

            listaDeCampos.Add(camposIntPayments);

            CampoDeUsuarioDoSap camposIntPaymentsMinimo = new CampoDeUsuarioDoSap()
            {
                Descr = "Instituição",
                Type = TiposDeCamposDoSap.db_Alpha,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 50,
                TableID = _tabelaOcrd,
                AliasID = "Instituicao"
            };

            listaDeCampos.Add(camposIntPaymentsMinimo);

            CampoDeUsuarioDoSap campoScore = new CampoDeUsuarioDoSap()
            {
                Descr = "Score",
                Type = TiposDeCamposDoSap.db_Numeric,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 10,
                TableID = _tabelaOcrd,
                AliasID = "Score"
            };

            listaDeCampos.Add(campoScore);

            CampoDeUsuarioDoSap campoDataUltimaConsulta = new CampoDeUsuarioDoSap()
            {
                Descr = "Data da Última Consulta",
                Type = TiposDeCamposDoSap.db_Alpha,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 30,
                TableID = _tabelaOcrd,
                AliasID = "DataUltimaConsulta"
            };

            listaDeCampos.Add(campoDataUltimaConsulta);

            // The keys are stored as text and shown with their labels. New records default to "0"
            // (Nenhum).
            CampoDeUsuarioDoSap campoRiscoCredito = new CampoDeUsuarioDoSap()
            {
                Descr = "Risco Crédito",
                Type = TiposDeCamposDoSap.db_Numeric,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 5,
                TableID = _tabelaOcrd,
                AliasID = "RiscoCredito",
                ValoresValidos = new Dictionary<string, string>() { { "0", "Nenhum" }, { "1", "Baixo" }, { "20", "Médio" }, { "30", "Alto" } },
                ValorPadrao = "0"
            };

            listaDeCampos.Add(campoRiscoCredito);

            CampoDeUsuarioDoSap campoSituacao = new CampoDeUsuarioDoSap()
            {
                Descr = "Situação",
                Type = TiposDeCamposDoSap.db_Alpha,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 50,
                TableID = _tabelaOcrd,
                AliasID = "Situacao"
            };

            listaDeCampos.Add(campoSituacao);

            CampoDeUsuarioDoSap campoUsuario = new CampoDeUsuarioDoSap()
            {
                Descr = "Usuário da Consulta",
                Type = TiposDeCamposDoSap.db_Alpha,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 50,
                TableID = _tabelaOcrd,
                AliasID = "Usuario"
            };

            listaDeCampos.Add(campoUsuario);

            // Uses the same text-keyed pattern with keys 0 and 1, defaulting to "0" (Não).
            CampoDeUsuarioDoSap campoDadosCadastraisEnviados = new CampoDeUsuarioDoSap()
            {
                Descr = "Dados Cadastrais Enviados",
                Type = TiposDeCamposDoSap.db_Numeric,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 5,
                TableID = _tabelaOcrd,
                AliasID = "DadosCadastraisEnviados",
                ValoresValidos = new Dictionary<string, string>() { { "0", "Não" }, { "1", "Sim" } },
                ValorPadrao = "0"
            };

            listaDeCampos.Add(campoDadosCadastraisEnviados);

            _todosOsCamposDeUsuariosDoSap.Incluir(null, listaDeCampos.ToArray());
        }

        /// <summary>
        /// Passes only when exactly one link has FilialPadrao set. For example, two defaults give a
        /// count of 2 and throw, one default returns, and zero defaults also throw with the same
        /// message.
        /// </summary>
        private void ValidarFilialPadrao(List<ConvenioAdminCreditoFilial> filiaisConvenio)
        {
            var filiaisPadrao = filiaisConvenio.Where(c => c.FilialPadrao).ToList();
            if (filiaisPadrao.Count() == 1)
                return;

            throw new Exception("Existe mais de uma empresa definida como padrão! Somente uma empresa poderá ser definido como padrão!");
        }
    }
}
