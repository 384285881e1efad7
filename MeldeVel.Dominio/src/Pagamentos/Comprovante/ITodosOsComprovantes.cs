using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;

namespace MeldeVel.Dominio.Pagamentos.Comprovante
{
    /// <summary>
    /// Representa as regras de comando do comprovante de pagamento
    /// </summary>
    public interface ITodosOsComprovantes
    {
        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir dos pagamentos passado no argumento, imprimi em lote de 20 pagamentos por vez.
        /// </summary>
        /// <param name="boletos"></param>
        void ImprimirComprovante(List<Boleto> boletos);

        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir dos pagamentos passado no argumento, imprimi em lote de 20 pagamentos por vez.
        /// </summary>
        /// <param name="boletos"></param>
        void EmitirComprovante(List<Boleto> boletos);

        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir das transferenci para cliente passado no argumento, imprimi em lote de 20 pagamentos por vez.
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void ImprimirComprovante(List<TransferenciaParaCliente> transferenciaParaClientes);

        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir das transferenci para cliente passado no argumento, imprimi em lote de 20 pagamentos por vez.
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void EmitirComprovante(List<TransferenciaParaCliente> transferenciaParaClientes);

        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir dos pagamentos passado no argumento, imprimi em lote de 20 pagamentos por vez.
        /// E o passado no argumento diretorioDestino é o diretorio onde será montado o arquivo do comprovante
        /// </summary>
        /// <param name="boletos"></param>
        void ImprimirComprovante(List<Boleto> boletos, string diretorioDestino);

        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir das transferenci para cliente passado no argumento, imprimi em lote de 20 pagamentos por vez.
        /// E o passado no argumento diretorioDestino é o diretorio onde será montado o arquivo do comprovante
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        void ImprimirComprovante(List<TransferenciaParaCliente> transferenciaParaClientes, string diretorioDestino);

        /// <summary>
        /// Metodo que Obtem uma lista de pagamento comprovante a partir dos boletos que estão passando no argumento
        /// </summary>
        /// <param name="boletos"></param>
        /// <returns></returns>
        List<PagamentoComprovante> GerarComprovantes(List<Boleto> boletos);

        /// <summary>
        /// Metodo que Obtem uma lista de pagamento comprovante a partir das transferenciaParaClientes que estão passando no argumento
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        /// <returns></returns>
        List<PagamentoComprovante> GerarComprovantes(List<TransferenciaParaCliente> transferenciaParaClientes);

        /// <summary>
        /// Gera comprovante específico das transferências entre contas.
        /// </summary>
        /// <param name="transferenciaEntreContas"></param>
        /// <param name="diretorioDestino"></param>
        /// <returns></returns>
        List<PagamentoComprovante> GerarComprovantes(List<TransferenciaEntreConta> transferenciaEntreContas, string diretorioDestino = null);

        /// <summary>
        /// Obtem os campos do comprovante para teste
        /// </summary>
        /// <returns></returns>
        List<PagamentoComprovante> ObterComprovanteParaTeste();

        /// <summary>
        /// Monta a lista com o nome do campo e seu valor e o comprovante aser impresso
        /// </summary>
        /// <param name="comprovantePagamento"></param>
        /// <returns></returns>
        Dictionary<string, object> ObterCamposEValoresParaComprovante(ComprovantePagamento comprovantePagamento, bool ehTeste = false);

        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir das transferências entre contas passado no argumento.
        /// E o passado no argumento diretorioDestino é o diretorio onde será montado o arquivo do comprovante
        /// </summary>
        /// <param name="transferenciaEntreContas"></param>
        void ImprimirComprovante(List<TransferenciaEntreConta> transferenciaEntreContas, string diretorioDestino);
    }
}
