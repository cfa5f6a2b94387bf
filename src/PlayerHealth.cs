/*
 * Integer health counter with a death flag that only reduceHealth updates.
 */
using UnityEngine;

public class PlayerHealth {
    
    private int currentHealth;
    private int totalhealth;
    private bool isDead;

    public PlayerHealth(int totalhealth)
    {
        this.totalhealth = totalhealth;
        currentHealth = totalhealth;
        isDead = false;

    }

    public int getTotalHealth()
    {
        return totalhealth;
    }

    public int getCurrentHealth()
    {
        return currentHealth;
    }

	public void setCurrentHealth(int health)
	{
		currentHealth = health;
	}
    /// <summary>
    /// Subtracts only while health is above 0, and the result can go below 0: 3 minus 5 gives -2
    /// and marks the player dead. setCurrentHealth leaves isDead unchanged.
    /// </summary>
    public void reduceHealth(int healthDecrement)
    {
        if (currentHealth > 0)
        {
            currentHealth -= healthDecrement;
            isDead = checkDeathStatus();
        }
    }

    public void regenerateHealth()
    {
        // Adds 1 per call up to 20, regardless of totalhealth.
        if (currentHealth < 20)
            currentHealth += 1;
    }

    public bool getDeathStatus()
    {
        return isDead;
    }

   
    bool checkDeathStatus()
    {
        if (currentHealth <= 0)
            return true;

        return false;
    }
}
