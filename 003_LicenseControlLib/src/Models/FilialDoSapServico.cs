/*
 * Reads branch and company tax records from the company database and returns them with duplicate
 * tax numbers removed. Each query takes Hana or SQL Server syntax from Connection.IsHana and the
 * database name from the current Application's Company. OBPL rows are read first and OADM rows are
 * appended, each filtered to a non-null column. ObterPessoaFisica keys on Cpf and
 * ObterPessoaJuridica on Cnpj.
 */
using LicenseControlLib.Extensions;
using Obberel.DI;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
namespace LicenseControlLib.Models
{
  public class FilialDoSapServico
  {
    /// <summary>
    /// In each template {0} is the database name; the Hana forms quote identifiers with double
    /// quotes, the SQL Server forms use brackets and the dbo schema.
    /// </summary>
    private const string sqlTodosHana = "SELECT \"BPLId\" AS \"Id\", \"BPLName\" AS \"Name\", \"RevOffice\" AS \"Cpf\", \"TaxIdNum\" AS \"Cnpj\", \"Country\" FROM \"{0}\".\"OBPL\"";
    private const string sqlTodosSqlServer = "SELECT BPLId AS Id, BPLName AS Name, RevOffice AS Cpf, TaxIdNum AS Cnpj, Country FROM [{0}].[dbo].[OBPL]";
    private const string sqlOADMTodosHana = "SELECT NULL AS \"Id\", \"CompnyName\" AS \"Name\", \"RevOffice\" AS \"Cpf\", \"TaxIdNum\" AS \"Cnpj\", \"Country\" FROM \"{0}\".\"OADM\"";
    private const string sqlOADMTodosSqlServer = "SELECT NULL AS Id, CompnyName AS Name, RevOffice AS Cpf, TaxIdNum AS Cnpj, Country FROM [{0}].[dbo].[OADM]";
    /// <summary>
    /// Here {0} is the column name passed in, which the public methods set to RevOffice or
    /// TaxIdNum.
    /// </summary>
    private const string whereFieldHana = "WHERE \"{0}\" IS NOT NULL";
    private const string whereFieldSql = "WHERE {0} IS NOT NULL";

    /// <summary>
    /// Returns the OBPL rows whose whereField column is not null, mapped into FilialDoSap through
    /// the aliases Id, Name, Cpf, Cnpj and Country.
    /// </summary>
    private static List<FilialDoSap> ObterFiliais(string whereField)
    {
      Obberel.UI.Application instance = Obberel.UI.Application.GetInstance();
      Connection instance1 = Obberel.DI.Connection.Instance;
      string sql;
      string str;
      if (instance1.IsHana)
      {
        str = string.Format("WHERE \"{0}\" IS NOT NULL", (object) whereField);
        sql = string.Format("SELECT \"BPLId\" AS \"Id\", \"BPLName\" AS \"Name\", \"RevOffice\" AS \"Cpf\", \"TaxIdNum\" AS \"Cnpj\", \"Country\" FROM \"{0}\".\"OBPL\"", (object) instance.Company.DatabaseName);
      }
      else
      {
        str = string.Format("WHERE {0} IS NOT NULL", (object) whereField);
        sql = string.Format("SELECT BPLId AS Id, BPLName AS Name, RevOffice AS Cpf, TaxIdNum AS Cnpj, Country FROM [{0}].[dbo].[OBPL]", (object) instance.Company.DatabaseName);
      }
      return instance1.Select<FilialDoSap>(sql + str, (IEnumerable<TableAdapterField>) null);
    }

    /// <summary>
    /// Same query shape against OADM; Id is selected as NULL, so these rows carry no Id.
    /// </summary>
    private static List<FilialDoSap> ObterAdmnistracao(string whereField)
    {
      Obberel.UI.Application instance = Obberel.UI.Application.GetInstance();
      Connection instance1 = Obberel.DI.Connection.Instance;
      string sql;
      string str;
      if (instance1.IsHana)
      {
        str = string.Format("WHERE \"{0}\" IS NOT NULL", (object) whereField);
        sql = string.Format("SELECT NULL AS \"Id\", \"CompnyName\" AS \"Name\", \"RevOffice\" AS \"Cpf\", \"TaxIdNum\" AS \"Cnpj\", \"Country\" FROM \"{0}\".\"OADM\"", (object) instance.Company.DatabaseName);
      }
      else
      {
        str = string.Format("WHERE {0} IS NOT NULL", (object) whereField);
        sql = string.Format("SELECT NULL AS Id, CompnyName AS Name, RevOffice AS Cpf, TaxIdNum AS Cnpj, Country FROM [{0}].[dbo].[OADM]", (object) instance.Company.DatabaseName);
      }
      return instance1.Select<FilialDoSap>(sql + str, (IEnumerable<TableAdapterField>) null);
    }

    public static List<FilialDoSap> ObterPessoaFisica()
    {
      List<FilialDoSap> source = FilialDoSapServico.ObterFiliais("RevOffice");
      source.AddRange((IEnumerable<FilialDoSap>) FilialDoSapServico.ObterAdmnistracao("RevOffice"));
      // Null or empty Cpf values are dropped, then the first row in list order is kept for each
      // Cpf; a branch and the company sharing one Cpf yield only the branch row.
      return source.Where<FilialDoSap>((Func<FilialDoSap, bool>) (x => !string.IsNullOrEmpty(x.Cpf))).GroupBy<FilialDoSap, string>((Func<FilialDoSap, string>) (p => p.Cpf)).Select<IGrouping<string, FilialDoSap>, FilialDoSap>((Func<IGrouping<string, FilialDoSap>, FilialDoSap>) (g => g.FirstOrDefault<FilialDoSap>())).ToList<FilialDoSap>();
    }

    public static List<FilialDoSap> ObterPessoaJuridica()
    {
      List<FilialDoSap> source = FilialDoSapServico.ObterFiliais("TaxIdNum");
      source.AddRange((IEnumerable<FilialDoSap>) FilialDoSapServico.ObterAdmnistracao("TaxIdNum"));
      // For each Cnpj, keeps the first row with a non-null Country; a group whose rows all lack
      // Country yields null, the last Where removes it, and that number is left out of the result.
      return source.Where<FilialDoSap>((Func<FilialDoSap, bool>) (x => !string.IsNullOrEmpty(x.Cnpj))).GroupBy<FilialDoSap, string>((Func<FilialDoSap, string>) (p => p.Cnpj)).Select<IGrouping<string, FilialDoSap>, FilialDoSap>((Func<IGrouping<string, FilialDoSap>, FilialDoSap>) (g => g.FirstOrDefault<FilialDoSap>((Func<FilialDoSap, bool>) (x => x.Country != null)))).Where<FilialDoSap>((Func<FilialDoSap, bool>) (x => x != null)).ToList<FilialDoSap>();
    }
  }
}
