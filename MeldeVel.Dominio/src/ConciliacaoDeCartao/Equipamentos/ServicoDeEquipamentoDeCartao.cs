/*
 * Coordinates the equipment and history repositories. It loads an equipment together with its
 * history, and it saves by inserting a new equipment or by diffing against the stored copy.
 * Retirar, Devolver and Inativar move an equipment between statuses. Each writing method opens a
 * scope from IControleDeTransacao and calls Complete only after every write in it has returned, so
 * an exception skips Complete. Retirar and Devolver copy the equipment's status into the history
 * entry first, then validate with the named FluentValidation rule set, and write only if
 * validation passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Infra.Tipos.Extensoes;

#nullable enable

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos
{
    public class ServicoDeEquipamentoDeCartao : IServicoDeEquipamentoDeCartao
    {
        private readonly ITodosOsEquipementoDeCartao _todosOsEquipementoDeCartao;
        private readonly ITodosOsEquipementoDeCartaoHistorico _todosOsEquipementoDeCartaoHistorico;
        private readonly Integridade.IControleDeTransacao _controleDeTransacao;
        private readonly IValidator<EquipamentoDeCartaoHistorico> _validadorDeEquipamentoDeCartaoHistorico;

        public ServicoDeEquipamentoDeCartao(
            ITodosOsEquipementoDeCartao todosOsEquipementoDeCartao, 
            ITodosOsEquipementoDeCartaoHistorico todosOsEquipementoDeCartaoHistorico,
            Integridade.IControleDeTransacao controleDeTransacao,
            IValidator<EquipamentoDeCartaoHistorico> validadorDeEquipamentoDeCartaoHistorico)
        {
            _todosOsEquipementoDeCartao = todosOsEquipementoDeCartao;
            _todosOsEquipementoDeCartaoHistorico = todosOsEquipementoDeCartaoHistorico;
            _controleDeTransacao = controleDeTransacao;
            _validadorDeEquipamentoDeCartaoHistorico = validadorDeEquipamentoDeCartaoHistorico;
        }

        /// <summary>
        /// Returns null when no equipment has this code. Otherwise it overwrites Historicos with
        /// the repository's entries, so the returned object carries the stored history.
        /// </summary>
        public EquipamentoDeCartao ObterPor(string codigo)
        {
            var equipamento = _todosOsEquipementoDeCartao.ObterPor(codigo);

            if (equipamento == null)
                return null;

            equipamento.Historicos = _todosOsEquipementoDeCartaoHistorico.ObterPor(equipamento.Codigo);

            return equipamento;
        }

        public List<EquipamentoDeCartao> ObterTodos()
        {
            return _todosOsEquipementoDeCartao.ObterTodos();
        }

        public List<EquipamentoDeCartao> ObterTodosPor(string consolidadorCodigo)
        {
            return _todosOsEquipementoDeCartao.ObterTodosPor(consolidadorCodigo);
        }

        /// <summary>
        /// The stored copy is read before the transaction opens. SalvarIncluir acts only when that
        /// copy is null and SalvarAtualizar only when it is not, so exactly one of them writes.
        /// </summary>
        public void Salvar(EquipamentoDeCartao equipamento)
        {
            var equipamentoDoBanco = ObterPor(equipamento.Codigo);

            using (var controle = _controleDeTransacao.Crie())
            {
                SalvarIncluir(equipamento, equipamentoDoBanco);

                SalvarAtualizar(equipamento, equipamentoDoBanco);

                controle.Complete();
            }
        }

        /// <summary>
        /// Updates the equipment row only when PublicInstancePropertiesEqual reports a difference
        /// from the stored copy. Entries whose Codigo is absent from the stored history are
        /// inserted, and entries that ObterDiferentesPor picks out, matched on Codigo, are updated.
        /// Stored entries missing from the caller's list are left in place.
        /// </summary>
        private void SalvarAtualizar(EquipamentoDeCartao equipamento, EquipamentoDeCartao equipamentoDoBanco)
        {
            if (equipamentoDoBanco == null)
                return;

            if (!equipamento.PublicInstancePropertiesEqual(equipamentoDoBanco))
                _todosOsEquipementoDeCartao.Atualizar(equipamento);

            var historicosIds = equipamentoDoBanco.Historicos.Select(h => h.Codigo).ToList();

            var historicosParaIncluir = equipamento.Historicos
                .Where(x => !historicosIds.Contains(x.Codigo))
                .ToList();

            // Stamps the parent code on new entries so that they link to this equipment even if
            // the caller left EquipamentoCodigo unset.
            historicosParaIncluir.ForEach(h => h.EquipamentoCodigo = equipamento.Codigo);

            if (historicosParaIncluir.Any())
              _todosOsEquipementoDeCartaoHistorico.Incluir(historicosParaIncluir);

            var historicosDiferentesDoBanco = equipamento.Historicos
                .ObterDiferentesPor(equipamentoDoBanco.Historicos, (x, y) => x.Codigo == y.Codigo)
                .ToList();

            if (historicosDiferentesDoBanco.Any())
                _todosOsEquipementoDeCartaoHistorico.Atualizar(historicosDiferentesDoBanco);
        }

        /// <summary>
        /// Insert path. The equipment row is written first, then every history entry is stamped
        /// with its code and inserted. Incluir is called even when the list is empty.
        /// </summary>
        private void SalvarIncluir(EquipamentoDeCartao equipamento, EquipamentoDeCartao equipamentoDoBanco)
        {
            if (equipamentoDoBanco != null)
                return;

            _todosOsEquipementoDeCartao.Incluir(equipamento);

            equipamento.Historicos.ForEach(h => h.EquipamentoCodigo = equipamento.Codigo);

            _todosOsEquipementoDeCartaoHistorico.Incluir(equipamento.Historicos);
        }

        /// <summary>
        /// The history check runs before the transaction opens, and any entry aborts with an
        /// exception before anything is deleted. When the check passes, history rows are deleted by
        /// code before the equipment row.
        /// </summary>
        public void Remover(EquipamentoDeCartao equipamento)
        {
            var historicos = ObterHistoricoPor(equipamento.Codigo);

            if (historicos.Any())
                throw new Exception("Exclusão não permitida para equipamentos com histórico");

            using (var controle = _controleDeTransacao.Crie())
            {
                _todosOsEquipementoDeCartaoHistorico.Remover(equipamento.Codigo);

                _todosOsEquipementoDeCartao.Remover(equipamento);

                controle.Complete();
            }
        }

        /// <summary>
        /// Checks an equipment out to a partner and project. If validation fails, ValidateAndThrow
        /// raises before any write. Otherwise the equipment becomes Indisponivel, takes the entry's
        /// partner and project fields, and the entry is inserted as a new period.
        /// </summary>
        public void Retirar(EquipamentoDeCartaoHistorico equipamentoHistorico)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                var equipamento = ObterPor(equipamentoHistorico.EquipamentoCodigo);

                // Must happen before validation, because the Incluir rule set requires this status
                // to be Disponivel.
                equipamentoHistorico.StatusEquipamentoEnum = equipamento.StatusEnum;

                _validadorDeEquipamentoDeCartaoHistorico.ValidateAndThrow(equipamentoHistorico, "Incluir");

                equipamento.StatusEnum = StatusEquipamentoDeCartaoEnum.Indisponivel;
                equipamento.ParceiroCodigo = equipamentoHistorico.ParceiroCodigo;
                equipamento.ParceiroNome = equipamentoHistorico.ParceiroNome;
                equipamento.Projeto = equipamentoHistorico.Projeto;
                equipamento.ProjetoNome = equipamentoHistorico.ProjetoNome;

                // The end date is cleared whatever the caller sent, so the inserted period is
                // always open.
                equipamentoHistorico.DataTermino = null;

                _todosOsEquipementoDeCartao.Atualizar(equipamento);

                _todosOsEquipementoDeCartaoHistorico.Incluir(new List<EquipamentoDeCartaoHistorico>() { equipamentoHistorico });

                controle.Complete();
            }
        }

        /// <summary>
        /// Returns an equipment. The Atualizar rule set requires the status Indisponivel. The
        /// equipment goes back to Disponivel with partner and project cleared, and the caller's
        /// entry, including its DataTermino, is saved as given.
        /// </summary>
        public void Devolver(EquipamentoDeCartaoHistorico equipamentoHistorico)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                var equipamento = ObterPor(equipamentoHistorico.EquipamentoCodigo);

                equipamentoHistorico.StatusEquipamentoEnum = equipamento.StatusEnum;

                _validadorDeEquipamentoDeCartaoHistorico.ValidateAndThrow(equipamentoHistorico, "Atualizar");

                equipamento.StatusEnum = StatusEquipamentoDeCartaoEnum.Disponivel;
                equipamento.ParceiroCodigo = null;
                equipamento.ParceiroNome = null;
                equipamento.Projeto = null;
                equipamento.ProjetoNome = null;

                _todosOsEquipementoDeCartao.Atualizar(equipamento);

                _todosOsEquipementoDeCartaoHistorico.Atualizar(new List<EquipamentoDeCartaoHistorico>() { equipamentoHistorico });

                controle.Complete();
            }
        }

        /// <summary>
        /// The status check uses the stored copy, but the caller's object is the one set to Inativo
        /// and saved, so any other fields changed on it are written too.
        /// </summary>
        public void Inativar(EquipamentoDeCartao equipamento)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                var equipamentoParaInativar = ObterPor(equipamento.Codigo);

                if(equipamentoParaInativar.StatusEnum == StatusEquipamentoDeCartaoEnum.Indisponivel)
                    throw new Exception($"Inativção não permitida para equipamento com status [{equipamento.StatusEnum.GetDescription()}]");

                equipamento.StatusEnum = StatusEquipamentoDeCartaoEnum.Inativo;
                _todosOsEquipementoDeCartao.Atualizar(equipamento);

                controle.Complete();
            }
        }

        public List<EquipamentoDeCartaoHistorico> ObterHistoricoPor(string equipamentoCodigo)
        {
            return _todosOsEquipementoDeCartaoHistorico.ObterPor(equipamentoCodigo);
        }

        /// <summary>
        /// Returns a single entry or null, as the repository decides for the given range. The
        /// validator calls this with the same date as both bounds.
        /// </summary>
        public EquipamentoDeCartaoHistorico? ObterHistoricoPor(string equipamentoCodigo, DateTime dataInicio, DateTime dataFinal)
        {
            return _todosOsEquipementoDeCartaoHistorico.ObterPor(equipamentoCodigo, dataInicio, dataFinal);
        }
    }
}
