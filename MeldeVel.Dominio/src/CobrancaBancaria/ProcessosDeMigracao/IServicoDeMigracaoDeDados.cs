/*
 * Migration service contract with two parallel paths: boletos are first read from SAP with a
 * FiltroBoletoSap or from B1Bank with a FiltroBoletoB1Bank, then processed against a
 * ProcessoDeMigracao, and each processing call returns a list of BoletoExcecao.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using System;
using System.Collections.Generic;
using static MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.ProcessoDeMigracao;
using static MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.BoletoB1Bank;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
    public interface IServicoDeMigracaoDeDados
    {
        List<BoletoDoSap> ObterBoletosReceberSap(FiltroBoletoSap filtroBoletoSap);

        /// <summary>
        /// barraProgresso defaults to null, so callers without a progress display can omit it; it
        /// receives two ints and a string.
        /// </summary>
        List<Emails.BoletoExcecao> ProcessarBoletoSapBankSync(List<BoletoDoSap> boletosDoSap
                                                             , ProcessoDeMigracao processoDeMigracao
                                                             , Action<int, int, string> barraProgresso = null);

        List<B1Bank.BoletoB1Bank> ObterBoletosReceberB1Bank(B1Bank.Filtros.FiltroBoletoB1Bank filtro);

        List<Emails.BoletoExcecao> ProcessarBoletoB1Bank(List<B1Bank.BoletoB1Bank> boletosB1Bank
                                                        , ProcessoDeMigracao processoDeMigracao
                                                        , Action<int, int, string> barraProgresso = null);
    }
}
