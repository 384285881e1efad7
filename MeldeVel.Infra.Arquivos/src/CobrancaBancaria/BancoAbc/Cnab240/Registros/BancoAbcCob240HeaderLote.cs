using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros
{
    /// <summary>
    /// Batch header record, 240 columns read in declaration order, so the field widths must keep
    /// summing to 240. Column 8 ('1') and column 9 (TipoOperacao, 'T' on return) are what the
    /// selector checks, so only return batches are recognised. LoteDeServico is the key the reader
    /// uses to collect the T segments of this batch, so its text must match the batch number
    /// written on those segments exactly. Unlike DataGeracao, DataCredito stays a string because
    /// for some agreement types it is blank, and a date converter would reject that. DataGeracao
    /// still goes through the ddMMyyyy converter and fails the line if invalid.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcCob240HeaderLote
    {
        #region campos

        /// <summary>
        /// 001-003 3 N Código do Banco - o registro Header deve conter o número '246'. 
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 004-007	4 N	Lote de serviço.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// 008-008 1 N Tipo de registro '1'.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// 009 T '1 / R' = Remessa (Cliente ® Banco)
        ///  '2 / T' = Retorno (Banco ® Cliente) .
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        /// <summary>
        /// 010-011	Tipo de serviço
        /// Preencher com ‘01’ = Cobrança.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        /// <summary>
        /// 012-013	2 - brancos.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 014-016	N Número da versão do layout do lote.
        /// Preencher com o número ‘040’.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote;

        /// <summary>
        /// 017-017	1 - Brancos.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// 018-018	N Tipo de inscrição da empresa
        /// Preencher com o número ‘1’=CPF 2=CNPJ.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// 019-033	15 N Número de Inscrição da Empresa Controladora.
        /// Observação: Este campo será utilizado apenas para os convênios do tipo Escritural.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// 034-053	20 X Brancos.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        /// <summary>
        /// 054-073	20 X	Brancos.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio2;

        /// <summary>
        /// 074-103	30 X	Nome da empresa – nome da empresa por extenso.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// 104-143	40 X	Mensagem 1 - Mensagem que será impressa no campo ‘Informações de Responsabilidade da Empresa’.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// 144-183	40 X	Mensagem 2 – Não utilizado.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        /// <summary>
        /// 184-191	8 N	Número da Remessa / do Retorno - nas remessas, deverá ser informado o número da remessa correspondente. Nos retornos, o banco informará este número. O campo deverá ser numérico e sem repetição para o mesmo convênio.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;

        /// <summary>
        /// 192-199	8 N	Data de geração do arquivo - Formato DDMMAAAA.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// 200-207	8 N	Data do Crédito – Para Convênios Tipo 1: brancos.
        /// Para Convênios Tipo 2 e 4: para a remessa, brancos, e para o retorno, a data do crédito do lote na conta do Cliente.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// 208-240	33 X	Brancos.
        /// </summary>
        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        #endregion
    }
}
