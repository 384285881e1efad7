/*
 * Check-digit and remainder calculations over numeric strings, using modulo 10 and modulo 11 with
 * several weightings, plus a due-date factor and a cheque line digit. Optional arguments default
 * to summing (somaAlg true) and a result multiplier of 1.
 */
using System;

namespace MeldeVel.Infra.Arquivos.ModulosDeCalculos
{
    public interface IModuloCalculo
    {
        int CalculaDigitoModulo10(string numero, bool somaAlg = true);
        int CalculaDigitoModulo10FatorPesoMenos9(string numero);
        int CalculaDigitoModulo11(string numero);
        int ObterRestoDoCalculoModulo11(string numero, int fatorMultiplicacaoResultado = 1);
        int ObterRestoDoCalculoModulo11Base7(string numero, int fatorMultiplicacaoResultado = 1);
        int ObterRestoDoCalculoModulo11Reverso(string numero, int fatorMultiplicacaoResultado = 1);
        int CalculaFatorVencimento(DateTime dataVencto);
        int CalculaDigitoLinha1DoChequeModulo11(string numero);
    }
}
