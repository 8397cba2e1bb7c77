[assembly: AssemblyInfo("Uweb", "Uweb", ModuleType="Library")]
