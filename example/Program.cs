// The start: plays the scene as a player would.
EnemySpawnManager manager = Scene.build();
manager.startSpawning();
