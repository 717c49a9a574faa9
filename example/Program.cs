using System;
using Cyteren.Validate;

// Passes each command-line argument through the three guards and prints what happened.
foreach (string arg in args) {
    try {
        Validate.NotNull(arg, "arg");
        Validate.NotEmpty(arg, "arg");
        Validate.NotBlank(arg, "arg");
        Console.WriteLine("accepted: \"" + arg + "\"");
    } catch (ArgumentException e) {
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}
