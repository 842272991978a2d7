/*
 * Runs xUnit checks of the fitness model through the SQLite context, deleting fitness.db before
 * each test so tests share no rows. They cover the created tables and column type, saving and
 * reloading roles and users tied by IdRole, the database rejecting bad users, and the validation
 * messages on Users.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using WpfApp;
using Xunit;

public class FitnessTests
{
    public FitnessTests()
    {
        using var context = new SqliteFitnessContext();
        // xUnit makes a new instance for each test, so this runs before every test.
        context.Database.EnsureDeleted();
    }

    static Users User(string firstName, int idRole) => new Users
    {
        FirstName = firstName, LastName = "Петров", Phone = "+79001234567", IdRole = idRole
    };

    [Fact]
    public void CreatingTheContextMakesTheTables()
    {
        using var context = new SqliteFitnessContext();
        Assert.Empty(context.Roles);
        Assert.Empty(context.Users);
        // Reads the mapped type from the model, not from the SQLite table.
        Assert.Equal("nvarchar (12)", context.Model.FindEntityType(typeof(Users))!.FindProperty("Phone")!.GetColumnType());
    }

    [Fact]
    public void RolesAndUsersAreKeptAndTiedThroughIdRole()
    {
        using (var context = new SqliteFitnessContext())
        {
            var coach = new Role { Name = "Тренер" };
            context.Roles.Add(coach);
            // Saving first fills coach.Id, which the users then take as IdRole.
            context.SaveChanges();
            context.Users.AddRange(User("Иван", coach.Id), User("Анна", coach.Id));
            context.SaveChanges();
        }
        // A fresh context tracks nothing, so the reads come from the database.
        using (var context = new SqliteFitnessContext())
        {
            var user = context.Users.Include(u => u.Role).Single(u => u.FirstName == "Анна");
            Assert.Equal("Тренер", user.Role.Name);
            var role = context.Roles.Include(r => r.Users).Single();
            Assert.Equal(new[] { "Анна", "Иван" }, role.Users.Select(u => u.FirstName).Order());

            // Only one role exists, so role.Id + 1 breaks the foreign key.
            context.Users.Add(User("Олег", role.Id + 1));
            Assert.Throws<DbUpdateException>(() => context.SaveChanges());
            // Without clearing, the failed user would be saved again alongside the next one.
            context.ChangeTracker.Clear();
            context.Users.Add(User(null!, role.Id));
            Assert.Throws<DbUpdateException>(() => context.SaveChanges());
        }
    }

    static IEnumerable<string?> Errors(Users user)
    {
        var results = new List<ValidationResult>();
        // Passing true checks every attribute, not only Required ones.
        Validator.TryValidateObject(user, new ValidationContext(user), results, true);
        return results.Select(r => r.ErrorMessage);
    }

    [Fact]
    public void UsersRulesGiveTheirMessages()
    {
        Assert.Equal(new[] { "Имя не может быть пустым", "Фамилия не может быть пустым", "Телефон не может быть пустым" },
            Errors(new Users()));
        var user = User("Иван", 1);
        Assert.Empty(Errors(user));
        user.Phone = "телефон";
        Assert.Single(Errors(user));
    }
}
