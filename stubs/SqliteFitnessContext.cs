// Stand-in for the SQL Server "mssql" that FitnessContext names, which can't be had here: the same
// context and model, handed on to SQLite in the file fitness.db. Only the tests use it.
using Microsoft.EntityFrameworkCore;

namespace WpfApp
{
    public class SqliteFitnessContext : FitnessContext
    {
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseSqlite("Data Source = fitness.db");
    }
}
