using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System.Data;
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura
{
    /// <summary>
    /// Interface de domínio para operações de domínio da entidade <see cref="RelatorioModeloFatura"/>
    /// <para>Usualmente responsável pelo acesso ao relatório do banco ou ao personalizado e manipulação de <see cref="RelatorioModeloFatura"/></para>
    /// </summary>
    public interface ITodosOsRelatorioModeloDeFaturamento
    {
        /// <summary>
        /// The data table is optional and null by default, so the format can be loaded without
        /// data.
        /// </summary>
        MemoryStream ObterFormatoCustomizado(ContratoBancario contratoBancario, string nomeDoFormato, DataTable dados = null);
        /// <summary>
        /// The company is optional, null by default.
        /// </summary>
        RelatorioModeloFatura ObterRelatorioPdf(ContratoBancario contract, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal = null);
    }
}
