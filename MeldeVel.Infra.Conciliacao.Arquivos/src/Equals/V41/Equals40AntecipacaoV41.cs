using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Summary line of record type 40 for one advance. AllowMoreChars accepts lines longer than
    /// position 126 and ignores the extra characters, so fields added after NomeAdquirente do not
    /// break parsing. DataAntecipacao and DataDoCredito stay as raw "yyyymmdd" strings rather than
    /// DateTime, so blank dates pass through and any conversion is left to the caller.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowMoreChars)]
    public class Equals40AntecipacaoV41
    {
        //Posição 1 a 2 | 2 Caracteres | Inteiro | Fixo 40
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        //Posição 3 a 7 | 5 Caracteres | Inteiro | NSR é o número sequencial do registro. O NSR tem como propósito identificar cada registro de forma única dentro deste arquivo(porém os registros podem se repetir em outra geração de arquivo).
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr;

        //Posição 8 a 13 | 6 Caracteres | Inteiro | Código do banco ao qual a adquirente está subordinada
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Adquirente;

        //Posição 14 a 33 | 20 Caracteres | Texto | Número da antecipação
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAtecipacao;

        //Posição 34 a 36 | 3 Caracteres | Inteiro | Código do banco utilizado na antecipação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Posição 37 a 41 | 5 Caracteres | Inteiro | Número da agência utilizada na antecipação
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //Posição 42 a 55 | 14 Caracteres | Inteiro | Número da conta utilizada na antecipação
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        //Posição 56 a 63 | 8 Caracteres | Data | Data da antecipação em ‘yyyymmdd’
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataAntecipacao;

        //Posição 64 a 71 | 8 Caracteres | Data | Data do credito da antecipação em ‘yyyymmdd’
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        //Posição 72 a 86 | 15 Caracteres | Decimal | O valor Bruto da antecipação
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        //Posição 87 a 101 | 15 Caracteres | Decimal | O valor Liquido da antecipação
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        //Posição 102 a 106 | 5 Caracteres | Decimal | A Taxa da antecipação
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        //Posição 107 a 126 | 20 Caracteres | Texto | O Nome do Adquirente, Como vem no arquivo da Blue
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeAdquirente;
        /// <summary>
        /// Hidden from the layout and takes no characters from the line; its value comes only from
        /// whoever reads the records.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }
}
