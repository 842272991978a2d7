/*
 * Defines an Entity Framework Core model of roles and users, stored in the "Role" and "Users"
 * tables, and a context that connects to SQL Server. Each user belongs to exactly one role through
 * IdRole, and each role lists its users, which gives a one-to-many relationship. Building a
 * context creates the database and its tables if they are absent, before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
namespace WpfApp
{
    public partial class App : Application
    {
    }

   [Table("Role")]
    public class Role
    {
        public int Id { get; set; }
        [Required]
        public string Name { get; set; }
        public List<Users> Users { get; set; } = null!;
    }

    [Table("Users")]
    public class Users
    {
        public int Id { get; set; }
        [Column(TypeName = "nvarchar (50)")][Required(ErrorMessage = "Имя не может быть пустым")]
        public string FirstName { get; set; } = null!;

        [Column(TypeName = "nvarchar (50)")][Required(ErrorMessage = "Фамилия не может быть пустым")]
        public string LastName { get; set; } = null!;

        public string? MiddleName { get; set; }
        [Phone]
        [Column(TypeName = "nvarchar (12)")]
        [Required(ErrorMessage = "Телефон не может быть пустым")]
        public string Phone { get; set; } = null!;

        public DateTime BirthDate { get; set; }

        public DateTime StartWork { get; set; }



        public string? AchievementDescription { get; set; }

        [Required]
        public int IdRole { get; set; }

        /// <summary>
        /// Pointing the navigation at IdRole makes that column the stored role key, instead of a
        /// convention-named key column.
        /// </summary>
        [ForeignKey("IdRole")]
        public Role Role { get; set; } = null!;
    }
public class FitnessContext : DbContext
    {
        public DbSet<Role> Roles { get; set; } = null!;
        public DbSet<Users> Users { get; set; } = null!;

       



        public FitnessContext()
        {
            // Runs on every construction but only builds the schema when the database does not
            // exist; it never alters existing tables.
            Database.EnsureCreated();
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseSqlServer("Data Source = mssql; Initial Catalog = gr601_tortazo; Integrated Security = true");

    }
    
 
    

}
