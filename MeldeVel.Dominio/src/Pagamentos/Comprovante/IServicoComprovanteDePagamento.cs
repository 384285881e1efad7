using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;

namespace MeldeVel.Dominio.Pagamentos.Comprovante
{    
    /// <summary>
    /// Serviço que vai controlar as regras de negocio do comprovante de pagamentos
    /// </summary>
    public interface IServicoComprovanteDePagamento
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
        /// Envia do comprovante para o email de solicitante de acordo com as regras de exceção
        /// </summary>
        /// <param name="boletos"></param>
        /// <param name="acaoProcesso"></param>
        /// <param name="usarEmailSolicitante"></param>
        List<ComprovanteExcecao> EnviarEmailComprovante(List<Boleto> boletos, System.Action<ProgressoEnvioComprovante> acaoProcesso = null, bool usarEmailSolicitante = false);

        /// <summary>
        /// Envia do comprovante para o email do beneficiario da transferencia to cliente de acordo com as regras de exceção aplicadas
        /// </summary>
        /// <param name="transferenciaParaClientes"></param>
        /// <param name="acaoProcesso"></param>
        List<Parceiro> EnviarEmailComprovante(List<TransferenciaParaCliente> transferenciaParaClientes, System.Action<ProgressoEnvioComprovante> acaoProcesso = null);

        /// <summary>
        /// Envia um email de comprovante com dados falsos para ser feito um teste no template selecionado
        /// </summary>
        void EnviarEmailComprovanteTeste();     

        /// <summary>
        /// Monta a lista com o nome do campo e seu valor e o comprovante aser impresso
        /// </summary>
        /// <param name="comprovantePagamento"></param>
        /// <returns></returns>
        Dictionary<string, object> ObterCamposEValoresParaComprovante(ComprovantePagamento comprovantePagamento, bool ehTeste = false);

        /// <summary>
        /// obtem o campos do assunto e seus valores
        /// </summary>
        /// <param name="comprovantePagamento"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        string ObterAssunto(ComprovantePagamento comprovantePagamento, string template, bool ehTeste = false);

        /// <summary>
        /// Devolve dados de comprovante para teste.
        /// </summary>
        /// <returns></returns>
        PagamentoComprovante ObterComprovanteParaTeste();

        /// <summary>
        /// Metodo que Obtem uma lista de pagamento comprovante a partir dos boletos que estão passando no argumento
        /// </summary>
        /// <param name="boletos"></param>
        /// <returns></returns>
        List<PagamentoComprovante> GerarComprovantes(List<Boleto> boletos);

        /// <summary>
        /// Realiza a montagem do arquivo do comprovante a partir dos pagamentos passado no argumento, imprimi em lote de 20 pagamentos por vez.
        /// </summary>
        /// <param name="transferenciaEntreContas"></param>
        void ImprimirComprovante(List<TransferenciaEntreConta> transferenciaEntreContas, string diretorioDestino);
    }
}
