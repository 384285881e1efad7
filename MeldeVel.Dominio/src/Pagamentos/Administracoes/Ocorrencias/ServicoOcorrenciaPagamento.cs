/*
 * Apart from PreencherCombo, each method hands its call straight to the injected
 * ITodasOcorrenciasDoPagamento repository and adds no rules of its own. The sequence queries
 * ObterPorPagamento, ObterPorTransferencia and ObterTodas wrap the repository's result in a new
 * list with ToList. PreencherCombo works on occurrences already loaded: it sets each one's
 * OrigemCombo text from the origin table that OrigemDaOcorrenciaDoPagamento supplies.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias
{
	public class ServicoOcorrenciaPagamento : IServicoOcorrenciaPagamento
	{
		private readonly ITodasOcorrenciasDoPagamento _todasOcorrenciasDoPagamento;

        public ServicoOcorrenciaPagamento(ITodasOcorrenciasDoPagamento todasOcorrenciasDoPagamento)
        {
            _todasOcorrenciasDoPagamento = todasOcorrenciasDoPagamento;
        }

        public void Atualizar(OcorrenciasDoPagamento ocorrencia)
		{
			_todasOcorrenciasDoPagamento.Atualizar(ocorrencia);
		}

		public void Incluir(OcorrenciasDoPagamento ocorrencia)
		{
			_todasOcorrenciasDoPagamento.Incluir(ocorrencia);
		}

        public void Incluir(List<OcorrenciasDoPagamento> ocorrencia)
        {
            _todasOcorrenciasDoPagamento.Incluir(ocorrencia);
        }

        public OcorrenciasDoPagamento ObterPor(int codigo)
		{
			return _todasOcorrenciasDoPagamento.ObterPor(codigo);
		}

		public List<OcorrenciasDoPagamento> ObterPorPagamento(int chaveBoleto)
        {
			return _todasOcorrenciasDoPagamento.ObterPorPagamento(chaveBoleto).ToList();
        }

        public List<OcorrenciasDoPagamento> ObterPorTransferencia(int chaveTransferencia)
        {
            return (_todasOcorrenciasDoPagamento.ObterPorTransferencia(chaveTransferencia)).ToList();
        }

        public List<OcorrenciasDoPagamento> ObterPorTransferenciaCliente(int chaveTransferenciaCliente)
        {
            // Unlike the other list queries, this one returns the repository's list as it comes,
            // with no ToList call.
            return _todasOcorrenciasDoPagamento.ObterPorTransferenciaCliente(chaveTransferenciaCliente);
        }

        public List<OcorrenciasDoPagamento> ObterTodas()
		{
			return _todasOcorrenciasDoPagamento.ObterTodas().ToList();
		}

        public void PreencherCombo(List<OcorrenciasDoPagamento> ocorrencias, bool preencher = true)
        {
			// Nothing is done when the list is empty or preencher is false, and the origin table
			// is then never read.
			if (!ocorrencias.Any() || !preencher) return;
            
			// Read once and reused for every occurrence in the loop below.
			var origensOcorrencia = OrigemDaOcorrenciaDoPagamento.GetOrigemDaOcorrenciaDoPagamento();

			ocorrencias.ForEach(ocorrencia =>
			{
				var origem = origensOcorrencia.FirstOrDefault(o => o.Key == ocorrencia.Origem);

				// Takes the Value of the entry whose Key equals the occurrence's Origem; a null or
				// empty Value is stored as an empty string.
				ocorrencia.OrigemCombo = string.IsNullOrEmpty(origem.Value) ? string.Empty : origem.Value ?? "";
			});
        }

        public void Remover(OcorrenciasDoPagamento ocorrencia)
		{
			_todasOcorrenciasDoPagamento.Remover(ocorrencia);
		}

        public void Remover(List<int> listaDeCodigos)
        {
			_todasOcorrenciasDoPagamento.Remover(listaDeCodigos);
		}
	}
}
