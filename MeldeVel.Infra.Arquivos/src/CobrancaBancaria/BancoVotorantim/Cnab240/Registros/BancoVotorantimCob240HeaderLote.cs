using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    /// <summary>
    /// Classe que representa o registro de header para um tipo de serviço do lote remessa ou para um lote cobrança.
    /// </summary>
    /// <remarks>
    /// Baseado na Página 18 do CNAB240 de referência
    /// </remarks>
    [FixedLengthRecord]
    public class BancoVotorantimCob240HeaderLote
    {
        /// <summary>
        /// Codigo do banco na compensação
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Lote de serviço
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Tipo de Registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Tipo de operacao
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// Tipo de serviço
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Nº da versão do layout do lote
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tipo de inscrição
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// Numero de inscricao
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Codigo do Convenio no Banco
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        /// <summary>
        /// Agencia
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Agencia Digito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        /// <summary>
        /// Conta corrente
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        /// <summary>
        /// Digito conta corrente
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        /// <summary>
        /// Digito verificador da agencia/conta
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgContaDigito;

        /// <summary>
        /// Nome da empresa cedente
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Mensagem 1
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// Mensagem 2
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        /// <summary>
        /// Numero da Remessa
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;

        /// <summary>
        /// Data da Remessa
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGavacao;

        /// <summary>
        /// Data do Crédito
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
