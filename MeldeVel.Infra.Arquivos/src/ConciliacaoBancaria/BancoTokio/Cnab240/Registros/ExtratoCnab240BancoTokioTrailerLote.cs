using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Pagamento;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240.Registros
{
    /// <summary>
    /// This layout has 240 columns in declaration order. Its values are meant to be checked against
    /// the Segment E lines of the same LoteServico.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240BancoTokioTrailerLote
    {
        /// <summary>
        /// A type 5 record only marks this as the batch trailer together with the TipoRegistro
        /// field below. The class itself does not check any of these values.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        //Código do Lote – Tamanho 4
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteServico;

        //Tipo de Registro – Tamanho 1
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoRegistro;

        //Uso exclusivo CNAB – brancos – Tamanho 9
        [FieldAlign(AlignMode.Left), FieldFixedLength(9)]
        public string Brancos;

        //Tipo de Inscrição – Tamanho 1 – Campo obrigatório
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeInscricao;

        //Número de Inscrição – Tamanho 14 – Campo obrigatório
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(14)]
        public string NumeroInscricao;

        //Convênio – Tamanho 20 – Campo obrigatório
        [FieldAlign(AlignMode.Left), FieldFixedLength(20)]
        public string Convenio;

        //Agência Mantenedora da Conta – Tamanho 5 – Campo Obrigatório
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string Agencia;

        //Dígito Verificador de Agência – Tamanho 1
        [FieldAlign(AlignMode.Left), FieldFixedLength(1)]
        public string DigitoAgencia;

        //Número da Conta-Corrente – Tamanho 12 – Campo Obrigatório
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(12)]
        public string Conta;

        //Dígito Verificador da Conta – Tamanho 1 – Campo Obrigatório
        [FieldAlign(AlignMode.Left), FieldFixedLength(1)]
        public string DigitoConta;

        //Dígito Verif. da Ag/Conta – Tamanho 1 – Campo obrigatório
        [FieldAlign(AlignMode.Left), FieldFixedLength(1)]
        public string DacAgenciaConta;

        //Uso exclusivo CNAB – brancos – Tamanho 34
        [FieldAlign(AlignMode.Left), FieldFixedLength(34)]
        public string Brancos2;

        //Valor Bloqueado Acima de 24 Horas – 9(15)v99 – Tamanho 18
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;

        //Valor do Limite da Conta – 9(13)v99 – Tamanho 18
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;

        //Data do Saldo – Tamanho 8 – DDMMAAAA
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        //Valor (com sinal) Saldo Dia do Lote – 9(15)v99 – Tamanho 18
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        //Situação do Saldo – D – Débito e C – Crédito - Tamanho 1
        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string SituacaoSaldo;

        //Status do Saldo – P – Provisório e D – Definitivo - Tamanho 1
        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string StatusSaldo;

        //Quantidade de Registros – Tamanho 6 - Número de registros referentes ao lote.
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;

        //Total Geral do Débito – 9(15)v99 – Tamanho 18
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;

        //Total Geral do Crédito – 9(15)v99 – Tamanho 18
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;

        //Uso exclusivo CNAB – brancos – Tamanho 28
        [FieldAlign(AlignMode.Left), FieldFixedLength(28)]
        public string Brancos3;
    }
}
