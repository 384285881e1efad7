/*
 * Saves, reads and removes a company's collection-approval setup: a header plus a list of approver
 * lines, each kept in its own repository. Saving validates first. It then either inserts a new
 * header with all its lines, or updates the header and reconciles its lines against the stored
 * ones by Codigo. Each write runs inside a transaction from IControleDeTransacao, and Complete is
 * called only after every step has run. Reads load the header and then attach its lines, and the
 * list query can also label each entry with its company's code and name.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public class ServicoDeAdministracaoAprovacaoCobranca : IServicoDeAdministracaoAprovacaoCobranca
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly ITodasAsAdministracaoAprovacaoCobranca _todasAsAdministracaoAprovacaoCobranca;
        private readonly ITodasAsAdministracaoAprovacaoCobrancaLinha _todasAsAdministracaoAprovacaoCobrancaLinha;
        private readonly IValidator<AdministracaoAprovacaoCobranca> _validatorAdministracaoAprovacaoCobranca;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;

        public ServicoDeAdministracaoAprovacaoCobranca(IControleDeTransacao controleDeTransacao,
                                                       IDataDoServidor dataDoServidor,
                                                       ITodasAsAdministracaoAprovacaoCobranca todasAsAdministracaoAprovacaoCobranca,
                                                       ITodasAsAdministracaoAprovacaoCobrancaLinha todasAsAdministracaoAprovacaoCobrancaLinha,
                                                       IValidator<AdministracaoAprovacaoCobranca> validatorAdministracaoAprovacaoCobranca,
                                                       IServicoDeEmpresaLocal servicoDeEmpresaLocal)
        {
            _controleDeTransacao = controleDeTransacao;
            _dataDoServidor = dataDoServidor;
            _todasAsAdministracaoAprovacaoCobranca = todasAsAdministracaoAprovacaoCobranca;
            _todasAsAdministracaoAprovacaoCobrancaLinha = todasAsAdministracaoAprovacaoCobrancaLinha;
            _validatorAdministracaoAprovacaoCobranca = validatorAdministracaoAprovacaoCobranca;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
        }

        public void Salvar(AdministracaoAprovacaoCobranca administracaoAprovacaoCobranca)
        {
            // Validation runs before any lookup or write, so invalid input throws
            // FluentValidation's ValidationException and nothing is saved.
            _validatorAdministracaoAprovacaoCobranca.ValidateAndThrow(administracaoAprovacaoCobranca);

            // A Codigo of zero marks a setup not yet saved. Only this path checks for an existing
            // setup, so inserting a second setup for the same EmpresaId throws.
            if (administracaoAprovacaoCobranca.Codigo == 0)
            {
                var existe = _todasAsAdministracaoAprovacaoCobranca.ObterPorEmpresaId(administracaoAprovacaoCobranca.EmpresaId);
                if (existe != null)
                    throw new Exception("Modelo de aprovação já configurado para empresa!");

                AdicionarAdmAprovacao(administracaoAprovacaoCobranca);
            }
            else
            {
                AtualizarAdmAprovacao(administracaoAprovacaoCobranca);
            }
        }

        private void AtualizarAdmAprovacao(AdministracaoAprovacaoCobranca administracaoAprovacaoCobranca)
        {
            // Stored lines are read before the transaction opens and act as the baseline for the
            // add, update and remove comparisons below.
            var admAprovacaoLinhasBanco = _todasAsAdministracaoAprovacaoCobrancaLinha.ObterPor(administracaoAprovacaoCobranca.Codigo);

            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsAdministracaoAprovacaoCobranca.Atualizar(administracaoAprovacaoCobranca);
                // Every incoming line is tied to this header first, so added and updated lines
                // carry the correct parent identifier.
                administracaoAprovacaoCobranca.Linhas.ForEach(c => c.AdmAprovacaoCobrancaId = administracaoAprovacaoCobranca.Codigo);

                SalvarLinhaAdmParaAdicionar(admAprovacaoLinhasBanco, administracaoAprovacaoCobranca.Linhas);
                SalvarLinhaAdmParaAtualizar(admAprovacaoLinhasBanco, administracaoAprovacaoCobranca.Linhas);
                SalvarLinhaAdmParaRemover(admAprovacaoLinhasBanco, administracaoAprovacaoCobranca.Linhas);

                transacao.Complete();
            }
        }

        private void SalvarLinhaAdmParaRemover(List<AdministracaoAprovacaoCobrancaLinha> admAprovacaoLinhasBanco, List<AdministracaoAprovacaoCobrancaLinha> linhas)
        {
            // Stored lines whose Codigo is missing from the incoming list are removed, so an empty
            // incoming list removes every stored line.
            var admLinhasRemoverIds = linhas.Select(c => c.Codigo);
            var linhasParaRemover = admAprovacaoLinhasBanco.Where(c => !admLinhasRemoverIds.Contains(c.Codigo)).ToList();
            if (!linhasParaRemover.Any())
                return;

            _todasAsAdministracaoAprovacaoCobrancaLinha.RemoverPor(linhasParaRemover);
        }

        private void SalvarLinhaAdmParaAtualizar(List<AdministracaoAprovacaoCobrancaLinha> admAprovacaoLinhasBanco, List<AdministracaoAprovacaoCobrancaLinha> linhas)
        {
            var admLinhasAtualizarIds = admAprovacaoLinhasBanco.Select(c => c.Codigo);
            // Incoming lines whose Codigo matches a stored line are sent to the repository as one
            // update batch.
            var linhasParaAtualizar = linhas.Where(c => admLinhasAtualizarIds.Contains(c.Codigo)).ToList();
            if (!linhasParaAtualizar.Any())
                return;

            _todasAsAdministracaoAprovacaoCobrancaLinha.Atualizar(linhasParaAtualizar);
        }

        private void SalvarLinhaAdmParaAdicionar(List<AdministracaoAprovacaoCobrancaLinha> admAprovacaoLinhasBanco, List<AdministracaoAprovacaoCobrancaLinha> linhas)
        {
            var admLinhasAdicionarIds = admAprovacaoLinhasBanco.Select(c => c.Codigo);
            // Incoming lines whose Codigo matches no stored line are inserted. New lines with
            // Codigo 0 land here as long as no stored line has Codigo 0, and if there are several
            // they are all inserted.
            var linhasParaAdicionar = linhas.Where(c => !admLinhasAdicionarIds.Contains(c.Codigo)).ToList();
            if (!linhasParaAdicionar.Any())
                return;

            _todasAsAdministracaoAprovacaoCobrancaLinha.Adicionar(linhasParaAdicionar);
        }

        private void AdicionarAdmAprovacao(AdministracaoAprovacaoCobranca administracaoAprovacaoCobranca)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                // The round trip through a ddMMyyyy string keeps only the day, month and year, so
                // any time part of the vigência date is dropped before it is stored.
                administracaoAprovacaoCobranca.DataVigencia = administracaoAprovacaoCobranca.DataVigencia.ConverteDataParaString("ddMMyyyy").ConverteStringParaData();

                // The header is inserted first because its returned identifier becomes the parent
                // key of every line.
                var admAprovacaoCobrancaId = _todasAsAdministracaoAprovacaoCobranca.Adicionar(administracaoAprovacaoCobranca);
                administracaoAprovacaoCobranca.Linhas.ForEach(c => c.AdmAprovacaoCobrancaId = admAprovacaoCobrancaId);
                _todasAsAdministracaoAprovacaoCobrancaLinha.Adicionar(administracaoAprovacaoCobranca.Linhas);

                transacao.Complete();
                // Codigo is set only after Complete returns, so if any earlier step throws, the
                // object stays marked as unsaved with Codigo 0.
                administracaoAprovacaoCobranca.Codigo = admAprovacaoCobrancaId;
            }
        }

        public AdministracaoAprovacaoCobranca ObterAdmAprovacaoDataVigenciaAtual(EmpresaLocal empresaLocal)
        {
            // The server clock is reduced to a date the same way DataVigencia is on insert, so the
            // lookup compares dates without time.
            var dataAgora = _dataDoServidor.DataAgora().ConverteDataParaString("ddMMyyyy").ConverteStringParaData();
            var administracao = _todasAsAdministracaoAprovacaoCobranca.ObterPor(empresaLocal.Codigo, dataAgora);
            // The method returns null when no setup matches the company and date, and lines are
            // attached only when a header is found.
            if (administracao != null) administracao.Linhas = _todasAsAdministracaoAprovacaoCobrancaLinha.ObterPor(administracao.Codigo);

            return administracao;
        }

        public AdministracaoAprovacaoCobranca ObterUltimaAdmAprovacao()
        {
            // Loads the header the repository reports as the latest, then loads its lines by that
            // header's Codigo.
            var administracaoAprovacaoCobranca = _todasAsAdministracaoAprovacaoCobranca.ObterUltima();
            administracaoAprovacaoCobranca.Linhas = _todasAsAdministracaoAprovacaoCobrancaLinha.ObterPor(administracaoAprovacaoCobranca.Codigo);

            return administracaoAprovacaoCobranca;
        }

        public AdministracaoAprovacaoCobranca ObterPor(int administracaoAprovacaoCobrancaId)
        {
            var administracaoAprovacaoCobranca = _todasAsAdministracaoAprovacaoCobranca.ObterPor(administracaoAprovacaoCobrancaId);
            // Lines are loaded only when the header exists, so an unknown identifier yields null
            // rather than an empty setup.
            if (administracaoAprovacaoCobranca != null)
                administracaoAprovacaoCobranca.Linhas = _todasAsAdministracaoAprovacaoCobrancaLinha.ObterPor(administracaoAprovacaoCobrancaId);

            return administracaoAprovacaoCobranca;
        }

        public List<AdministracaoAprovacaoCobranca> ObterTodas() => _todasAsAdministracaoAprovacaoCobranca.ObterTodas();

        public List<AdministracaoAprovacaoCobranca> ObterTodasPor(List<int> empresaIds, bool preencherCombos = false)
        {
            var administracoesAprovacao = _todasAsAdministracaoAprovacaoCobranca.ObterTodasPor(empresaIds);
            // Labels are filled only on request, and an empty result also skips the step, which
            // avoids loading every local company for plain listings.
            PreencherCombos(administracoesAprovacao, preencherCombos);

            return administracoesAprovacao;
        }

        private void PreencherCombos(List<AdministracaoAprovacaoCobranca> administracoesAprovacao, bool preencherCombos)
        {
            if (!administracoesAprovacao.Any() || !preencherCombos)
                return;

            var empresasLocias = _servicoDeEmpresaLocal.ObterTodas();
            administracoesAprovacao.ForEach(adm =>
            {
                var empresaLocal = empresasLocias.FirstOrDefault(e => e.Codigo == adm.EmpresaId);
                // Builds labels such as "12 - " followed by the company name. A setup whose
                // EmpresaId matches no local company gets an empty string.
                adm.EmpresaCombo = empresaLocal != null ? $"{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}" : string.Empty;
            });
        }

        public void RemoverAdmAprovacaoPor(int administracaoAprovacaoCobrancaId)
        {
            // Header and lines are removed in one transaction, and Complete is reached only if
            // both removals return without throwing.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsAdministracaoAprovacaoCobranca.RemoverPor(administracaoAprovacaoCobrancaId);
                _todasAsAdministracaoAprovacaoCobrancaLinha.RemoverPor(administracaoAprovacaoCobrancaId);

                transacao.Complete();
            }
        }
    }
}
