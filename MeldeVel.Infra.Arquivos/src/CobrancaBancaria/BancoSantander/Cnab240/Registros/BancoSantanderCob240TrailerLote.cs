/*
 * Describes the CNAB 240 lot trailer (record type 5) that ends each lot. It is a 240-character
 * fixed-width record whose only payload is the six-digit, zero-padded record count at positions 18
 * to 23.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob240TrailerLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
        public String TipoDeRegistro = "5";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeRegistroLote;

        [FieldFixedLength(217), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;
    }
}
