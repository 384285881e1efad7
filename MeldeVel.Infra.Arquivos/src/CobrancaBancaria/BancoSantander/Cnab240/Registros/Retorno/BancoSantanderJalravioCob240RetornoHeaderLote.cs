/*
 * Parses the lot header (record type 1) of a Santander CNAB 240 return file into string fields.
 * Each field is one fixed-width slice in declaration order, and the slices total 240 characters.
 * Every value stays as text, including dates and numbers, so callers convert them as needed.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240RetornoHeaderLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "1";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoOperacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String TipoServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        /// <summary>
        /// Defaults to layout "040" only for records created in code; reading takes the three
        /// characters at positions 14 to 16.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String LayoutLote = "040";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoInscricao;

        /// <summary>
        /// Fifteen digits at positions 19 to 33, right-aligned with zero padding; for example, an
        /// 11-digit document number is written with four leading zeros.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public String NumeroInscricao;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public String CodigoBeneficiario;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public String UsoDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String AgenciaDigito;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public String Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String ContaDigito;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public String Reservado;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public String NomeDaEmpresa;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public String ReservadoBanco;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String NumeroRetorno;

        /// <summary>
        /// Kept as the raw 8-character text at positions 192 to 199; no date parsing happens in
        /// this record.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataGeracao;

        [FieldFixedLength(41), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos5;
    }
}
